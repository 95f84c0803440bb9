/*
 * Reads and writes the plug-in's settings as named values under several HKEY_CURRENT_USER key
 * paths held in static string fields, using the static Microsoft.Win32.Registry GetValue and
 * SetValue calls. Most getters follow one pattern: read the value and return it if present;
 * otherwise write a built-in default through one of the RegKeyStore methods and read it back. The
 * first call on a machine therefore seeds the registry, and later calls see whatever has been
 * stored since. GetPlanType and the Seals getters return a fallback without writing anything. Each
 * getter casts to the kind its matching store call writes.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
namespace CS {
    /// <summary>
    /// Every member except the field c_strStringSelected and the method RecordLastStringSelected is
    /// static, so the settings are used without creating an instance.
    /// </summary>
    class CsRegistry {
        // Root
        public static string RegKeyCsFileNaming = "HKEY_CURRENT_USER\\Software\\PrideRa\\FileNaming";
        /// <summary>
        /// Each path begins with the hive name, which Registry.GetValue and Registry.SetValue
        /// require in their key argument. SetValue creates the key on first write if it is missing.
        /// </summary>
        public static string RegKeyCsLayers = "HKEY_CURRENT_USER\\Software\\PrideRa\\Layers";
        public static string RegKeyCsSystemVariables = "HKEY_CURRENT_USER\\Software\\PrideRa\\SystemVariables";
        public static string RegKeyCsUtilities = "HKEY_CURRENT_USER\\Software\\PrideRa\\Utilities";
        public static string RegKeyCsPaving = "HKEY_CURRENT_USER\\Software\\PrideRa\\Paving";
        public static string RegKeyCsSymbolValues = "HKEY_CURRENT_USER\\Software\\PrideRa\\ActiveSymbolValues";
         public static string RegKeyCsSeals = "HKEY_CURRENT_USER\\Software\\PrideRa\\Seals";

    	/// <summary>
    	/// This field is static, so one value is shared by all callers in the process. Nothing in
    	/// this class reads or writes it.
    	/// </summary>
    	public static string m_strCurrentString = "";

	    /// <summary>
	    /// This is a per-instance field, unlike the static members around it. Nothing in this class
	    /// reads or writes it.
	    /// </summary>
	    public string c_strStringSelected = "";

        /// <summary>
        /// Returns "Basic" when either the value or the whole key is absent, because GetValue with
        /// a null default yields null in both cases. Unlike most getters it stores nothing, so the
        /// fallback is produced again on every call.
        /// </summary>
        public static string GetPlanType() {
            // The value is read twice, once to test and once to return. A value stored as a
            // non-string kind, such as a DWORD, makes the string cast throw InvalidCastException.
            if (Registry.GetValue(RegKeyCsSymbolValues, "PlanType", null) != null)
                return (string)Registry.GetValue(RegKeyCsSymbolValues, "PlanType", null);
            else
                return "Basic";
        }

        /// <summary>
        /// Seeds Timer01 with the string "1", stored as REG_SZ, so it reads back as a string and
        /// not as an int.
        /// </summary>
        public static string GetTimer01Status() {
            if (Registry.GetValue(RegKeyCsFileNaming, "Timer01", null) != null) {
                return (string)Registry.GetValue(RegKeyCsFileNaming, "Timer01", null);
            } else {
                // Writing and then re-reading returns the value exactly as the registry holds it,
                // so the first call and every later call go through the same read.
                RegKeyStoreString(RegKeyCsFileNaming, "Timer01", "1");
                return (string)Registry.GetValue(RegKeyCsFileNaming, "Timer01", null);
            }
        }

        /// <summary>
        /// Returns the tolerance as text, "91.0" by default; callers must parse it themselves.
        /// </summary>
        public static string GetLabelFlipTolerance() {
            if (Registry.GetValue(RegKeyCsUtilities, "LabelFlipTolerance1", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "LabelFlipTolerance1", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "LabelFlipTolerance1", "91.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "LabelFlipTolerance1", null);
            }
        }

        /// <summary>
        /// The water service, label and wye getters share this shape. Each default is written as a
        /// string, and parsing is left to the caller.
        /// </summary>
        public static string GetWaterServiceLineOffset() {
            if (Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineOffset", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineOffset", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WaterServiceLineOffset", "6.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineOffset", null);
            }
        }

        /// <summary>
        /// The lateral and longitudinal label offsets are separate values, "2.0" and "4.0" by
        /// default, so changing one leaves the other as it was.
        /// </summary>
        public static string GetWaterLabelOffsetLateral() {
            if (Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLateral", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLateral", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WaterLabelOffsetLateral", "2.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLateral", null);
            }
        }

        public static string GetWaterLabelOffsetLongitudinal() {
            if (Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", "4.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", null);
            }
        }

        /// <summary>
        /// Defaults to "14.5". Nothing here checks the stored text, so the returned string may hold
        /// anything that has been written under this name.
        /// </summary>
        public static string GetWaterServiceLineLength() {
            if (Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineLength", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineLength", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WaterServiceLineLength", "14.5");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceLineLength", null);
            }
        }

        /// <summary>
        /// Unlike the string getters, DoubleClickSize is seeded through RegKeyStoreInt. It is
        /// stored as a DWORD, so the int cast works, but a value stored as a string would make the
        /// cast throw InvalidCastException.
        /// </summary>
        public static int GetDoubleClickSize() {
            if (Registry.GetValue(RegKeyCsUtilities, "DoubleClickSize", null) != null) {
                return (int)Registry.GetValue(RegKeyCsUtilities, "DoubleClickSize", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsUtilities, "DoubleClickSize", 7);
                return (int)Registry.GetValue(RegKeyCsUtilities, "DoubleClickSize", null);
            }
        }

        

        /// <summary>
        /// The Seals getters only read. A missing value yields an empty string, false or today's
        /// date, and nothing is written, so the key stays absent until other code stores values.
        /// </summary>
        public static string GetSealsUserDrawingFolder() {
            if (Registry.GetValue(RegKeyCsSeals, "dwgPrefix", null) != null) {
                return (string)Registry.GetValue(RegKeyCsSeals, "dwgPrefix", null);
            } else {
                return "";
            }
        }
        
        public static string GetSealsRegistrant() {
            if (Registry.GetValue(RegKeyCsSeals, "Registrant", null) != null) {
                return (string)Registry.GetValue(RegKeyCsSeals, "Registrant", null);
            } else {
                return "";
            }
        }
        
        public static string GetSealsState() {
            if (Registry.GetValue(RegKeyCsSeals, "State", null) != null) {
                return (string)Registry.GetValue(RegKeyCsSeals, "State", null);
            } else {
                return "";
            }
        }
        
        public static string GetSealsRegistration() {
            if (Registry.GetValue(RegKeyCsSeals, "Registration", null) != null) {
                return (string)Registry.GetValue(RegKeyCsSeals, "Registration", null);
            } else {
                return "";
            }
        }
        
        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any letter case, as RegKeyStoreBool
        /// writes them. It also accepts a DWORD, where any nonzero number gives true. Any other
        /// string throws FormatException, which is not caught here.
        /// </summary>
        public static bool GetSealsSignatureChecked() {
            if (Registry.GetValue(RegKeyCsSeals, "SignatureChecked", null) != null) {
                return Convert.ToBoolean(Registry.GetValue(RegKeyCsSeals, "SignatureChecked", null));
            } else {
                return false;
            }
        }
        
        public static bool GetSealsDateChecked() {
            if (Registry.GetValue(RegKeyCsSeals, "DateChecked", null) != null) {
                return Convert.ToBoolean(Registry.GetValue(RegKeyCsSeals, "DateChecked", null));
            } else {
                return false;
            }
        }
        
        /// <summary>
        /// A stored date that Convert.ToDateTime cannot parse is shown in a message box and
        /// replaced by today's date. The stored value is left unchanged, so the same message
        /// appears on each call until it is rewritten.
        /// </summary>
        public static DateTime GetSealsDate() {
            if (Registry.GetValue(RegKeyCsSeals, "Date", null) != null) {
            	try {
                	return Convert.ToDateTime(Registry.GetValue(RegKeyCsSeals, "Date", null));
           		} catch (Exception e) {
           			MessageBox.Show(e.Message.ToString());
                   return DateTime.Today;
           		}
            } else {
                // A missing value also gives DateTime.Today, with its time at midnight, so callers
                // get the same result for a missing date as for a stored date of today.
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Paving offsets come in left and right pairs under the Paving key. Each side is stored
        /// separately with the same default, so one side can change without the other. The defaults
        /// increase in this order: curb edge 14.58, curb face 16.08 (1.50 more), curb back 16.58
        /// (0.50 more), walk face 17.58 (1.00 more) and walk back 21.58 (4.00 more).
        /// </summary>
        public static string GetOffsetPavingLeftCurbEdge() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbEdge", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbEdge", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetLeftCurbEdge", "14.58");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbEdge", null);
            }
        }

        public static string GetOffsetPavingRightCurbEdge() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbEdge", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbEdge", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetRightCurbEdge", "14.58");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbEdge", null);
            }
        }

        public static string GetOffsetPavingLeftCurbFace() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbFace", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbFace", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetLeftCurbFace", "16.08");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbFace", null);
            }
        }

        public static string GetOffsetPavingRightCurbFace() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbFace", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbFace", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetRightCurbFace", "16.08");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbFace", null);
            }
        }

        public static string GetOffsetPavingLeftCurbBack() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbBack", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbBack", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetLeftCurbBack", "16.58");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftCurbBack", null);
            }
        }

        public static string GetOffsetPavingRightCurbBack() {
            if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbBack", null) != null) {
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbBack", null);
            } else {
                RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetRightCurbBack", "16.58");
                return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightCurbBack", null);
            }
        }
        
		/// <summary>
		/// The walk offsets follow the same seeding pattern under the Paving key; both sides
		/// default to "17.58" for the face.
		/// </summary>
		public static string GetOffsetPavingLeftWalkFace() {
		    if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkFace", null) != null) {
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkFace", null);
		    } else {
		        RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetLeftWalkFace", "17.58");
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkFace", null);
		    }
		}

		public static string GetOffsetPavingRightWalkFace() {
		    if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkFace", null) != null) {
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkFace", null);
		    } else {
		        RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetRightWalkFace", "17.58");
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkFace", null);
		    }
		}

		/// <summary>
		/// Both walk back sides default to "21.58", which is 4.00 beyond the walk face default.
		/// </summary>
		public static string GetOffsetPavingLeftWalkBack() {
		    if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkBack", null) != null) {
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkBack", null);
		    } else {
		        RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetLeftWalkBack", "21.58");
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetLeftWalkBack", null);
		    }
		}

		public static string GetOffsetPavingRightWalkBack() {
		    if (Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkBack", null) != null) {
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkBack", null);
		    } else {
		        RegKeyStoreString(RegKeyCsPaving, "gdPavingOffsetRightWalkBack", "21.58");
		        return (string)Registry.GetValue(RegKeyCsPaving, "gdPavingOffsetRightWalkBack", null);
		    }
		}
        
        /// <summary>
        /// Both wye sizes default to "3.0" but are kept as separate values, so the longitudinal and
        /// lateral sizes can differ once changed.
        /// </summary>
        public static string GetWyeSizeLongitudinal() {
            if (Registry.GetValue(RegKeyCsUtilities, "WyeSizeLongitudinal", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WyeSizeLongitudinal", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WyeSizeLongitudinal", "3.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WyeSizeLongitudinal", null);
            }
        }
        
        public static string GetWyeSizeLateral() {
            if (Registry.GetValue(RegKeyCsUtilities, "WyeSizeLateral", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WyeSizeLateral", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WyeSizeLateral", "3.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WyeSizeLateral", null);
            }
        }

        /// <summary>
        /// Defaults to "10.0" as text. Like the other Utilities getters, it returns a string for
        /// the caller to parse.
        /// </summary>
        public static string GetSewerTapOffset() {
            if (Registry.GetValue(RegKeyCsUtilities, "SewerTapOffset", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "SewerTapOffset", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "SewerTapOffset", "10.0");
                return (string)Registry.GetValue(RegKeyCsUtilities, "SewerTapOffset", null);
            }
        }
        
        /// <summary>
        /// The flag is kept as the text "False" rather than written through RegKeyStoreBool, so
        /// this getter returns a string whose letter case follows whatever was last written.
        /// </summary>
        public static string WaterServiceOffsetDirectionRightGet() {
            if (Registry.GetValue(RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", "False");
                return (string)Registry.GetValue(RegKeyCsUtilities, "WaterServiceOffsetDirectionRight", null);
            }
        }

		/// <summary>
		/// The SystemVariables getters store DWORDs through RegKeyStoreInt and cast straight to
		/// int. Their defaults are 1 for SaveTime, 0 for csSilent, 1 for ProductivityActive, 0 for
		/// SafeModeActive and 1 for QuarantineStatus.
		/// </summary>
		public static int SaveTimeRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsSystemVariables, "SaveTime", null) != null) {
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "SaveTime", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsSystemVariables, "SaveTime", 1);
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "SaveTime", null);
            }
        }

		public static int SilentRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsSystemVariables, "csSilent", null) != null) {
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "csSilent", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsSystemVariables, "csSilent", 0);
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "csSilent", null);
            }
        }

		/// <summary>
		/// Reads and seeds the value named ProductivityActive, default 1.
		/// </summary>
		public static int PassiveRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsSystemVariables, "ProductivityActive", null) != null) {
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "ProductivityActive", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsSystemVariables, "ProductivityActive", 1);
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "ProductivityActive", null);
            }
        }

		public static int SafeModeRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsSystemVariables, "SafeModeActive", null) != null) {
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "SafeModeActive", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsSystemVariables, "SafeModeActive", 0);
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "SafeModeActive", null);
            }
        }

		/// <summary>
		/// A QuarantineStatus value stored as anything other than a DWORD makes the int cast throw
		/// InvalidCastException.
		/// </summary>
		public static int QuarantineRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsSystemVariables, "QuarantineStatus", null) != null) {
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "QuarantineStatus", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsSystemVariables, "QuarantineStatus", 1);
                return (int)Registry.GetValue(RegKeyCsSystemVariables, "QuarantineStatus", null);
            }
        }

        /// <summary>
        /// Seeds the text "false" in lower case, while WaterServiceOffsetDirectionRight is seeded
        /// as "False", so an exact string comparison sees different spellings for the two defaults.
        /// </summary>
        public static string SewerOffsetBaseLotlineValueGet() {
            if (Registry.GetValue(RegKeyCsUtilities, "SewerOffsetBaseLotline", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "SewerOffsetBaseLotline", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "SewerOffsetBaseLotline", "false");
                // The re-read passes "false" as its default, so it still returns "false" if the
                // value is absent when read back.
                return (string)Registry.GetValue(RegKeyCsUtilities, "SewerOffsetBaseLotline", "false");
            }
        }

        /// <summary>
        /// Reads the value named gdStormDrainPipeWidth, default "1.5", from the Utilities key
        /// rather than the Paving key.
        /// </summary>
        public static string GetStormPipeWidth() {
            if (Registry.GetValue(RegKeyCsUtilities, "gdStormDrainPipeWidth", null) != null) {
                return (string)Registry.GetValue(RegKeyCsUtilities, "gdStormDrainPipeWidth", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreString(RegKeyCsUtilities, "gdStormDrainPipeWidth", "1.5");
                return (string)Registry.GetValue(RegKeyCsUtilities, "gdStormDrainPipeWidth", null);
            }
        }

        /// <summary>
        /// Returns the history as a REG_MULTI_SZ string array, seeded on first use with eight
        /// entries. The cast throws InvalidCastException if the value was stored as any other kind.
        /// </summary>
        public static string[] SpecificationsHistoryLoad() {
            if (Registry.GetValue(RegKeyCsFileNaming, "Specifications", null) != null) {
                return (string[])Registry.GetValue(RegKeyCsFileNaming, "Specifications", null);
			} else {
                // The array is written whole and read back whole, so after the first call these
                // entries come back in this order until something overwrites them.
                string[] saSpecifications = { "<>", "00", "01", "02", 
                               "Page", 
                               "Phase1", 
                               "Phase2" };
                RegKeyStoreStringArray(RegKeyCsFileNaming, "Specifications", saSpecifications);
                return (string[])Registry.GetValue(RegKeyCsFileNaming, "Specifications", null);
			}
		}

        /// <summary>
        /// AutoLayerMode is seeded with 0 as a DWORD under the Layers key.
        /// </summary>
        public static int AutoLayerRegKeyValueGet() {
            if (Registry.GetValue(RegKeyCsLayers, "AutoLayerMode", null) != null) {
                return (int)Registry.GetValue(RegKeyCsLayers, "AutoLayerMode", null);
            } else {
                // Install the defaults if this hasn't been done previously.
                RegKeyStoreInt(RegKeyCsLayers, "AutoLayerMode", 0);
                return (int)Registry.GetValue(RegKeyCsLayers, "AutoLayerMode", null);
            }
        }

        /// <summary>
        /// Replaces each empty entry with "&lt;...&gt;" in place and returns the same array, so the
        /// caller's array changes too. For example, {"A", "", "B"} becomes {"A", "&lt;...&gt;",
        /// "B"}. A null entry throws NullReferenceException on Length, and so does a null array.
        /// </summary>
        private static string[] StringHistoryAudit(string[] arrUserStrings) {
			// The bound GetLength(0) - 1 with <= visits every index. An empty array runs zero
			// times and is returned unchanged.
			for (int j = 0; j <= arrUserStrings.GetLength(0) - 1; j++) {
			    if (arrUserStrings[j].Length == 0) arrUserStrings.SetValue("<...>", j);
			}
			return arrUserStrings;
		}

        /// <summary>
        /// A double is not a kind SetValue maps directly, so it is stored as REG_SZ text from the
        /// value's ToString. Reading it back yields a string, not a double.
        /// </summary>
        public static void RegKeyStoreDouble(string KeyName, string SubKeyName, double dValue) {
            Registry.SetValue(KeyName, SubKeyName, dValue);
        }

        /// <summary>
        /// An int is stored as REG_DWORD, which is the kind the int casts in the int getters
        /// expect.
        /// </summary>
        public static void RegKeyStoreInt(string KeyName, string SubKeyName, int iMode) {
            Registry.SetValue(KeyName, SubKeyName, iMode);
        }

		/// <summary>
		/// A bool is stored as the REG_SZ text "True" or "False", which GetSealsSignatureChecked
		/// and GetSealsDateChecked read back with Convert.ToBoolean.
		/// </summary>
		public static void RegKeyStoreBool(string KeyName, string SubKeyName, bool bValue) {
            Registry.SetValue(KeyName, SubKeyName, bValue);
        }

        /// <summary>
        /// A string array is stored as REG_MULTI_SZ, the kind SpecificationsHistoryLoad casts back
        /// to string[].
        /// </summary>
        public static void RegKeyStoreStringArray(string KeyName, string SubKeyName, string[] StringArray) {
            Registry.SetValue(KeyName, SubKeyName, StringArray);
        }

        /// <summary>
        /// The getters use this to seed defaults. A string is stored as REG_SZ, replacing any value
        /// of another kind under the same name.
        /// </summary>
        public static void RegKeyStoreString(string KeyName, string SubKeyName, string String) {
            Registry.SetValue(KeyName, SubKeyName, String);
        }

        /// <summary>
        /// Writes exactly as RegKeyStoreStringArray does; the fully qualified
        /// Microsoft.Win32.Registry names the same class.
        /// </summary>
        public static void RegistryRecordStringArray(string KeyName, string SubKeyName, string[] StringArray) {
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, StringArray);
        }

        /// <summary>
        /// Performs the same write as RegKeyStoreString under another name.
        /// </summary>
        public static void RegistryRecordString(string KeyName, string SubKeyName, string String) {
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, String);
        }

        /// <summary>
        /// This is an instance method, unlike the rest of the class, so it needs a CsRegistry
        /// object. It stores the argument as LastSelectedString under the FileNaming key, and a
        /// null argument makes SetValue throw ArgumentNullException.
        /// </summary>
        private void RecordLastStringSelected(string arg) {
	        Registry.SetValue(RegKeyCsFileNaming, "LastSelectedString", arg);
        }
    }
}
