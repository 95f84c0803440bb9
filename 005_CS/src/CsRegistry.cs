/*
 * Reads and writes per-user settings in the Windows registry under HKEY_CURRENT_USER, spread over
 * seven subkeys whose full paths sit in static fields. Every getter calls Registry.GetValue with a
 * null default, so a missing key or a missing value both read as null. When the read is null, a
 * getter either returns a hard-coded default and leaves the registry alone, or first writes that
 * default through a RegKeyStore helper and reads it back, so later calls find it stored. Nothing
 * is cached: each call goes to the registry, usually twice. The casts in the getters expect the
 * value kind that the matching store helper writes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CS
{
  /// <summary>
  /// Everything except c_strStringSelected and RecordLastStringSelected is static, so callers use
  /// the class without an instance. The registry is the only shared state, so a value written by
  /// any setter is what the next getter call returns.
  /// </summary>
  class CsRegistry
  {
    /// <summary>
    /// Full paths that include the hive name, which is the form Registry.GetValue and
    /// Registry.SetValue take. SetValue creates a missing key, while GetValue returns null for one.
    /// These fields are public and not readonly, so assigning to one redirects every getter and
    /// setter that passes it.
    /// </summary>
    public static string RegKeyCsFileNaming = @"HKEY_CURRENT_USER\Software\ZALVETIA\FileNaming";
    public static string RegKeyCsLayers = @"HKEY_CURRENT_USER\Software\ZALVETIA\Layers";
    /// <summary>
    /// Every getter for this key unboxes with (int), so its values must be stored as REG_DWORD,
    /// which is the kind RegKeyStoreInt writes.
    /// </summary>
    public static string RegKeyCsSystemVariables = @"HKEY_CURRENT_USER\Software\ZALVETIA\SystemVariables";
    public static string RegKeyCsUtilities = @"HKEY_CURRENT_USER\Software\ZALVETIA\Utilities";
    public static string RegKeyCsPaving = @"HKEY_CURRENT_USER\Software\ZALVETIA\Paving";
    /// <summary>
    /// The only value read from this key is PlanType, and its default is returned without being
    /// stored.
    /// </summary>
    public static string RegKeyCsSymbolValues = @"HKEY_CURRENT_USER\Software\ZALVETIA\ActiveSymbolValues";
    /// <summary>
    /// The getters for this key never write, so their defaults (empty text, false, today) come back
    /// on every call until some caller stores a value.
    /// </summary>
    public static string RegKeyCsSeals = @"HKEY_CURRENT_USER\Software\ZALVETIA\Seals";

    /// <summary>
    /// Instance field, unlike the other fields, so each CsRegistry object carries its own copy.
    /// </summary>
    public string c_strStringSelected = "";

    public static string GetPlanType()
    {
      // The @ in front of the field name is C#'s verbatim-identifier prefix and does not change
      // the path. If the stored value is not REG_SZ, the (string) cast throws
      // InvalidCastException.
      if (Registry.GetValue(@RegKeyCsSymbolValues, "PlanType", null) != null)
        return (string)Registry.GetValue(@RegKeyCsSymbolValues, "PlanType", null);
      else
        return "Basic";
    }

    /// <summary>
    /// Self-seeding getter. On a fresh profile the first read is null, so the method stores "1" as
    /// text and returns the read-back "1"; every later call takes the first branch.
    /// </summary>
    public static string GetTimer01Status()
    {
      if (Registry.GetValue(@RegKeyCsFileNaming, "Timer01", null) != null)
        return (string)Registry.GetValue(@RegKeyCsFileNaming, "Timer01", null);
      else
      {
        // The default is written before it is read back, so the returned value is whatever the
        // registry now holds. A string argument makes SetValue store REG_SZ, which matches the
        // (string) cast on the next line.
        RegKeyStoreString(RegKeyCsFileNaming, "Timer01", "1");
        return (string)Registry.GetValue(@RegKeyCsFileNaming, "Timer01", null);
      }
    }

    public static string GetLabelFlipTolerance()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "LabelFlipTolerance1", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "LabelFlipTolerance1", null);
      else
      {
        // The default is kept as the text "91.0", not a number. Callers that need a value they can
        // calculate with must parse it themselves.
        RegKeyStoreString(RegKeyCsUtilities, "LabelFlipTolerance1", "91.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "LabelFlipTolerance1", null);
      }
    }

    public static string GetWaterServiceLineOffset()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineOffset", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineOffset", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WaterServiceLineOffset", "6.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineOffset", null);
      }
    }

    public static string GetWaterLabelOffsetLateral()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLateral", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLateral", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WaterLabelOffsetLateral", "2.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLateral", null);
      }
    }

    public static string GetWaterLabelOffsetLongitudinal()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", "4.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null);
      }
    }

    public static string GetWaterServiceLineLength()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineLength", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineLength", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WaterServiceLineLength", "14.5");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceLineLength", null);
      }
    }

    /// <summary>
    /// Unlike the string getters, this one unboxes with (int), so the value must be a DWORD. A
    /// value written as text, for example through RegKeyStoreString, makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public static int GetDoubleClickSize()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "DoubleClickSize", null) != null)
        return (int)Registry.GetValue(@RegKeyCsUtilities, "DoubleClickSize", null);
      else
      {
        // Passing an int makes SetValue store REG_DWORD, so the read-back unboxes cleanly to 7.
        RegKeyStoreInt(RegKeyCsUtilities, "DoubleClickSize", 7);
        return (int)Registry.GetValue(@RegKeyCsUtilities, "DoubleClickSize", null);
      }
    }

    public static string GetSealsUserDrawingFolder()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "dwgPrefix", null) != null)
        return (string)Registry.GetValue(@RegKeyCsSeals, "dwgPrefix", null);
      else
        return "";
    }

    public static string GetSealsRegistrant()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "Registrant", null) != null)
        return (string)Registry.GetValue(@RegKeyCsSeals, "Registrant", null);
      else
        return "";
    }

    public static string GetSealsState()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "State", null) != null)
        return (string)Registry.GetValue(@RegKeyCsSeals, "State", null);
      else
        return "";
    }

    public static string GetSealsRegistration()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "Registration", null) != null)
        return (string)Registry.GetValue(@RegKeyCsSeals, "Registration", null);
      else
        return "";
    }

    /// <summary>
    /// Convert.ToBoolean accepts a DWORD, where any nonzero value is true, or the text "True" or
    /// "False" in any case. Other text, such as "1", throws FormatException.
    /// </summary>
    public static bool GetSealsSignatureChecked()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "SignatureChecked", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsSeals, "SignatureChecked", null));
      else
        return false;
    }

    public static bool GetSealsDateChecked()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "DateChecked", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsSeals, "DateChecked", null));
      else
        return false;
    }

    /// <summary>
    /// A stored value goes through Convert.ToDateTime, which parses text using the current culture.
    /// An unparsable value shows its exception message and falls back to today at midnight. A
    /// missing value gives the same fallback, and neither case writes anything.
    /// </summary>
    public static DateTime GetSealsDate()
    {
      if (Registry.GetValue(@RegKeyCsSeals, "Date", null) != null)
        try
        {
          return Convert.ToDateTime(Registry.GetValue(@RegKeyCsSeals, "Date", null));
        }
        catch (Exception ex)
        {
          // MessageBox.Show is modal, so the calling command blocks until the user dismisses the
          // box.
          MessageBox.Show(ex.Message);
          return DateTime.Today;
        }
      else
        return DateTime.Today;
    }

    /// <summary>
    /// The paving distance getters return text defaults without storing them. Each left/right pair
    /// shares one default, and the defaults rise in the order the getters are declared, from
    /// "14.58" through "33.00".
    /// </summary>
    public static string GetOffsetDistanceLeftEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftEdgeOfPavement", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftEdgeOfPavement", null);
      else
        return "14.58";
    }

    public static string GetOffsetDistanceRightEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightEdgeOfPavement", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightEdgeOfPavement", null);
      else
        return "14.58";
    }

    public static string GetOffsetDistanceLeftFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftFaceOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftFaceOfCurb", null);
      else
        return "16.08";
    }

    public static string GetOffsetDistanceRightFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightFaceOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightFaceOfCurb", null);
      else
        return "16.08";
    }

    public static string GetOffsetDistanceLeftBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftBackOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftBackOfCurb", null);
      else
        return "16.58";
    }

    public static string GetOffsetDistanceRightBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightBackOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightBackOfCurb", null);
      else
        return "16.58";
    }

    public static string GetOffsetDistanceLeftFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftFaceOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftFaceOfWalk", null);
      else
        return "17.58";
    }

    public static string GetOffsetDistanceRightFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightFaceOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightFaceOfWalk", null);
      else
        return "17.58";
    }

    public static string GetOffsetDistanceLeftBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftBackOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftBackOfWalk", null);
      else
        return "21.58";
    }

    public static string GetOffsetDistanceRightBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightBackOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightBackOfWalk", null);
      else
        return "21.58";
    }

    public static string GetOffsetDistanceLeftRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftRightOfWay", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftRightOfWay", null);
      else
        return "25.00";
    }

    public static string GetOffsetDistanceRightRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightRightOfWay", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightRightOfWay", null);
      else
        return "25.00";
    }

    public static string GetOffsetDistanceLeftPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftPUE", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceLeftPUE", null);
      else
        return "33.00";
    }

    public static string GetOffsetDistanceRightPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightPUE", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetDistanceRightPUE", null);
      else
        return "33.00";
    }

    /// <summary>
    /// The layer-name getters follow the same non-storing pattern, and several of them share a
    /// default. For example, all four walk getters return "C-ROAD-SW", so those offsets land on one
    /// layer unless the registry holds different names.
    /// </summary>
    public static string GetOffsetLayerNameLeftEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftEdgeOfPavement", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftEdgeOfPavement", null);
      else
        return "C-ROAD-EOP";
    }

    public static string GetOffsetLayerNameRightEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightEdgeOfPavement", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightEdgeOfPavement", null);
      else
        return "C-ROAD-EOP";
    }

    public static string GetOffsetLayerNameLeftFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftFaceOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftFaceOfCurb", null);
      else
        return "C-ROAD-CURB-FOC";
    }

    public static string GetOffsetLayerNameRightFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightFaceOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightFaceOfCurb", null);
      else
        return "C-ROAD-CURB-FOC";
    }

    public static string GetOffsetLayerNameLeftBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftBackOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftBackOfCurb", null);
      else
        return "C-ROAD-CURB-BOC";
    }

    public static string GetOffsetLayerNameRightBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightBackOfCurb", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightBackOfCurb", null);
      else
        return "C-ROAD-CURB-BOC";
    }

    public static string GetOffsetLayerNameLeftFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftFaceOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftFaceOfWalk", null);
      else
        return "C-ROAD-SW";
    }

    public static string GetOffsetLayerNameRightFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightFaceOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightFaceOfWalk", null);
      else
        return "C-ROAD-SW";
    }

    public static string GetOffsetLayerNameLeftBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftBackOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftBackOfWalk", null);
      else
        return "C-ROAD-SW";
    }

    public static string GetOffsetLayerNameRightBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightBackOfWalk", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightBackOfWalk", null);
      else
        return "C-ROAD-SW";
    }

    public static string GetOffsetLayerNameLeftRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftRightOfWay", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftRightOfWay", null);
      else
        return "C-PPTY-ROW";
    }

    public static string GetOffsetLayerNameRightRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightRightOfWay", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightRightOfWay", null);
      else
        return "C-PPTY-ROW";
    }

    public static string GetOffsetLayerNameLeftPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftPUE", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameLeftPUE", null);
      else
        return "C-ESMT-PUE";
    }

    public static string GetOffsetLayerNameRightPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightPUE", null) != null)
        return (string)Registry.GetValue(@RegKeyCsPaving, "OffsetLayerNameRightPUE", null);
      else
        return "C-ESMT-PUE";
    }

    /// <summary>
    /// Each of the fourteen offset toggles defaults to true when absent, so on a fresh profile
    /// every left and right offset is enabled. A value stored by RegKeyStoreBool reads back as
    /// "True" or "False" text, which Convert.ToBoolean parses.
    /// </summary>
    public static Boolean getOffsetUseLeftEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftEdgeOfPavement", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftEdgeOfPavement", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightEdgeOfPavement()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightEdgeOfPavement", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightEdgeOfPavement", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftFaceOfCurb", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftFaceOfCurb", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightFaceOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightFaceOfCurb", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightFaceOfCurb", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftBackOfCurb", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftBackOfCurb", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightBackOfCurb()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightBackOfCurb", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightBackOfCurb", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftFaceOfWalk", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftFaceOfWalk", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightFaceOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightFaceOfWalk", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightFaceOfWalk", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftBackOfWalk", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftBackOfWalk", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightBackOfWalk()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightBackOfWalk", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightBackOfWalk", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftRightOfWay", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftRightOfWay", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightRightOfWay()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightRightOfWay", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightRightOfWay", null));
      else
        return true;
    }

    public static Boolean getOffsetUseLeftPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftPUE", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseLeftPUE", null));
      else
        return true;
    }

    public static Boolean getOffsetUseRightPUE()
    {
      if (Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightPUE", null) != null)
        return Convert.ToBoolean(Registry.GetValue(@RegKeyCsPaving, "OffsetUseRightPUE", null));
      else
        return true;
    }

    /// <summary>
    /// From here on, the Utilities getters store their defaults again on first read. Both wye sizes
    /// seed "3.0".
    /// </summary>
    public static string GetWyeSizeLongitudinal()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLongitudinal", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLongitudinal", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WyeSizeLongitudinal", "3.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLongitudinal", null);
      }
    }

    public static string GetWyeSizeLateral()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLateral", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLateral", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WyeSizeLateral", "3.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WyeSizeLateral", null);
      }
    }

    public static string GetSewerTapOffset()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "SewerTapOffset", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "SewerTapOffset", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "SewerTapOffset", "10.0");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "SewerTapOffset", null);
      }

    }

    /// <summary>
    /// The result is the text "False" or "True", not a bool, so callers compare or parse the
    /// string. The seeded default is capitalised "False".
    /// </summary>
    public static string WaterServiceOffsetDirectionRightGet()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", "False");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null);
      }
    }

    /// <summary>
    /// All getters for the SystemVariables key seed DWORD defaults: SaveTime, ProductivityActive
    /// and QuarantineStatus start at 1, while csSilent and SafeModeActive start at 0.
    /// </summary>
    public static int SaveTimeRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsSystemVariables, "SaveTime", null) != null)
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "SaveTime", null);
      else
      {
        RegKeyStoreInt(RegKeyCsSystemVariables, "SaveTime", 1);
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "SaveTime", null);
      }
    }

    public static int SilentRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsSystemVariables, "csSilent", null) != null)
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "csSilent", null);
      else
      {
        RegKeyStoreInt(RegKeyCsSystemVariables, "csSilent", 0);
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "csSilent", null);
      }
    }

    public static int PassiveRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsSystemVariables, "ProductivityActive", null) != null)
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "ProductivityActive", null);
      else
      {
        RegKeyStoreInt(RegKeyCsSystemVariables, "ProductivityActive", 1);
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "ProductivityActive", null);
      }
    }

    public static int SafeModeRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsSystemVariables, "SafeModeActive", null) != null)
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "SafeModeActive", null);
      else
      {
        RegKeyStoreInt(RegKeyCsSystemVariables, "SafeModeActive", 0);
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "SafeModeActive", null);
      }
    }

    public static int QuarantineRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsSystemVariables, "QuarantineStatus", null) != null)
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "QuarantineStatus", null);
      else
      {
        RegKeyStoreInt(RegKeyCsSystemVariables, "QuarantineStatus", 1);
        return (int)Registry.GetValue(@RegKeyCsSystemVariables, "QuarantineStatus", null);
      }
    }

    /// <summary>
    /// This getter seeds lowercase "false", so callers that compare the text should not expect the
    /// capitalised form used by WaterServiceOffsetDirectionRight.
    /// </summary>
    public static string SewerOffsetBaseLotlineValueGet()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "SewerOffsetBaseLotline", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "SewerOffsetBaseLotline", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "SewerOffsetBaseLotline", "false");
        // The read-back passes "false" as its default instead of null. Since the value was written
        // just before, that default only applies if the value has disappeared by the time of the
        // read.
        return (string)Registry.GetValue(@RegKeyCsUtilities, "SewerOffsetBaseLotline", "false");
      }

    }

    /// <summary>
    /// The value name read here is gdStormDrainPipeWidth, and its seeded default is "1.5".
    /// </summary>
    public static string GetStormPipeWidth()
    {
      if (Registry.GetValue(@RegKeyCsUtilities, "gdStormDrainPipeWidth", null) != null)
        return (string)Registry.GetValue(@RegKeyCsUtilities, "gdStormDrainPipeWidth", null);
      else
      {
        RegKeyStoreString(RegKeyCsUtilities, "gdStormDrainPipeWidth", "1.5");
        return (string)Registry.GetValue(@RegKeyCsUtilities, "gdStormDrainPipeWidth", null);
      }
    }

    /// <summary>
    /// Static, so it is shared by every caller, unlike the instance field c_strStringSelected.
    /// </summary>
    public static string m_strCurrentString = "";
    /// <summary>
    /// The history is a REG_MULTI_SZ value that reads back as string[]; a value of any other kind
    /// makes the cast throw InvalidCastException. Returning the registry's array hands the caller
    /// whatever entries the value currently holds, in stored order.
    /// </summary>
    public static string[] SpecificationsHistoryLoad()
    {
      if (Registry.GetValue(@RegKeyCsFileNaming, "Specifications", null) != null)

        return (string[]) Registry.GetValue(@RegKeyCsFileNaming, "Specifications", null);
      else
      {
        // On first use, seven entries are seeded, starting with the literal "<>". A string[]
        // argument makes SetValue store REG_MULTI_SZ, so the read-back on the next line returns
        // this same list.
        RegKeyStoreStringArray(RegKeyCsFileNaming, "Specifications", new string[] { "<>", "00", "01", "02", "Page", "Phase1", "Phase2" });
        return (string[]) Registry.GetValue(@RegKeyCsFileNaming, "Specifications", null);
      }

    }

    /// <summary>
    /// Seeds AutoLayerMode under the Layers key as DWORD 0, which is the kind the (int) casts
    /// require.
    /// </summary>
    public static int AutoLayerRegKeyValueGet()
    {
      if (Registry.GetValue(@RegKeyCsLayers, "AutoLayerMode", null) != null)
        return (int) Registry.GetValue(@RegKeyCsLayers, "AutoLayerMode", null);
      else
      {
        RegKeyStoreInt(RegKeyCsLayers, "AutoLayerMode", 0);
        return (int) Registry.GetValue(@RegKeyCsLayers, "AutoLayerMode", null);
      }
    }

    /// <summary>
    /// Replaces every empty entry with "&lt;...&gt;" in place and returns the same array reference,
    /// so the caller's array changes too. For example, {"01", "", "Page"} becomes {"01",
    /// "&lt;...&gt;", "Page"}. A null array or a null entry throws NullReferenceException.
    /// </summary>
    private static string[] StringHistoryAudit(string[] arrUserStrings)
    {
      // GetLength(0) is the element count of this one-dimensional array, so intUpper is the last
      // index. An empty array gives -1, and the loop body never runs.
      var intUpper = arrUserStrings.GetLength(0) - 1;
      for (var I = 0; I <= intUpper; I++)
        if (arrUserStrings[I].Length == 0) arrUserStrings.SetValue("<...>", I);

      return arrUserStrings;
    }

    /// <summary>
    /// SetValue only recognises int, string, string[] and byte[] by type, so a double is stored as
    /// REG_SZ text from ToString under the current culture. The string getters can cast it back,
    /// but callers must parse it with the same culture; for example, 6.5 becomes "6.5" when the
    /// decimal separator is a period.
    /// </summary>
    public static void RegKeyStoreDouble(string KeyName, string SubKeyName, double dValue)
    {
      // Despite its name, SubKeyName is the value name inside KeyName, not a subkey path. SetValue
      // creates KeyName if it is absent and overwrites an existing value of that name, replacing
      // its kind if it differs.
      Registry.SetValue(KeyName, SubKeyName, dValue);
    }

    /// <summary>
    /// Stores REG_DWORD, the kind that the (int) getters unbox.
    /// </summary>
    public static void RegKeyStoreInt(string KeyName, string SubKeyName, int iMode)
    {
      Registry.SetValue(KeyName, SubKeyName, iMode);
    }

    /// <summary>
    /// A bool is stored as the REG_SZ text "True" or "False", which Convert.ToBoolean in the
    /// boolean getters parses back.
    /// </summary>
    public static void RegKeyStoreBool(string KeyName, string SubKeyName, bool bValue)
    {
      Registry.SetValue(KeyName, SubKeyName, bValue);
    }

    public static void RegKeyStoreStringArray(string KeyName, string SubKeyName, string[] StringArray)
    {
      Registry.SetValue(KeyName, SubKeyName, StringArray);
    }

    /// <summary>
    /// SetValue infers REG_SZ from the string argument. A null String makes SetValue throw
    /// ArgumentNullException instead of clearing the value.
    /// </summary>
    public static void RegKeyStoreString(string KeyName, string SubKeyName, string String)
    {
      Registry.SetValue(KeyName, SubKeyName, String);
    }

    /// <summary>
    /// Makes the same single SetValue call as RegKeyStoreStringArray, so the two are
    /// interchangeable.
    /// </summary>
    public static void RegistryRecordStringArray(string KeyName, string SubKeyName, string[] StringArray)
    {
      Registry.SetValue(KeyName, SubKeyName, StringArray);
    }

    /// <summary>
    /// Same effect as RegKeyStoreString: a REG_SZ value written under KeyName.
    /// </summary>
    public static void RegistryRecordString(string KeyName, string SubKeyName, string String)
    {
      Registry.SetValue(KeyName, SubKeyName, String);
    }

    /// <summary>
    /// Private instance method, so it needs a CsRegistry object. It writes the text under the
    /// FileNaming key as LastSelectedString, a value that none of this class's getters read.
    /// </summary>
    private void RecordLastStringSelected(string arg)
    {
      Registry.SetValue(RegKeyCsFileNaming, "LastSelectedString", arg);
    }
  }
}
