/*
 * Static helpers that read and write values under several keys in the current user's registry
 * hive, using full key paths with Registry.GetValue and Registry.SetValue. Almost every getter
 * follows one pattern. It reads the value, and if the result is null because the key or the value
 * is missing, it writes a default through a RegKeyStore method and reads it back. The first call
 * therefore seeds the registry, and later calls return whatever is stored. SetValue creates a
 * missing key. The getters cast the returned object straight to the expected type, so a value
 * stored under the same name with another type throws on the cast.
 */
using System;
using Microsoft.Win32;

namespace ValleZo
{
    class AseRegistry
    {
        /// <summary>
        /// Full key paths that include the hive root, which is the form the static
        /// Registry.GetValue and SetValue calls expect.
        /// </summary>
        public static String RegKeyAseFileNaming = @"HKEY_CURRENT_USER\Software\PrideRa\FileNaming";
        public static String RegKeyAseLayers = @"HKEY_CURRENT_USER\Software\PrideRa\Layers";
        public static String RegKeyAseSystemVariables = @"HKEY_CURRENT_USER\Software\PrideRa\SystemVariables";
        public static String RegKeyApplicationVariables = @"HKEY_CURRENT_USER\Software\PrideRa\ApplicationVariables";
        /// <summary>
        /// Key read by the GetAbout getters. Each of its defaults is placeholder text in angle
        /// brackets.
        /// </summary>
        public static String RHKeyAbout = @"HKEY_CURRENT_USER\Software\PrideRa\AboutASE";

        // About
        public static string GetAboutBuild()
        {
            // The registry is read twice, once to test for null and once to return the value. On
            // first use the placeholder is stored, so callers see it until other code writes a
            // real value.
            if (Registry.GetValue(RHKeyAbout, "version", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "version", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "version", "<build>");
                return (string)Registry.GetValue(RHKeyAbout, "version", null); ;
            }
        }
        /// <summary>
        /// Same seed-then-read pattern, for the value named platform.
        /// </summary>
        public static string GetAboutPlatform()
        {
            if (Registry.GetValue(RHKeyAbout, "platform", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "platform", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "platform", "<platform>");
                return (string)Registry.GetValue(RHKeyAbout, "platform", null); ;
            }
        }
        /// <summary>
        /// Same pattern for clientName.
        /// </summary>
        public static string GetAboutClientName()
        {
            if (Registry.GetValue(RHKeyAbout, "clientName", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "clientName", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientName", "<clientName>");
                return (string)Registry.GetValue(RHKeyAbout, "clientName", null); ;
            }
        }
        /// <summary>
        /// Named for location, but it reads the value called clientLocation.
        /// </summary>
        public static string GetAboutLocation()
        {
            if (Registry.GetValue(RHKeyAbout, "clientLocation", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "clientLocation", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientLocation", "<clientLocation>");
                return (string)Registry.GetValue(RHKeyAbout, "clientLocation", null); ;
            }
        }
        /// <summary>
        /// Same pattern for clientSerialNumber.
        /// </summary>
        public static string GetAboutSerialNumber()
        {
            if (Registry.GetValue(RHKeyAbout, "clientSerialNumber", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "clientSerialNumber", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientSerialNumber", "<clientSerialNumber>");
                return (string)Registry.GetValue(RHKeyAbout, "clientSerialNumber", null); ;
            }
        }
        /// <summary>
        /// Reads licensesPurchased as a string. On first run a caller that parses it as a number
        /// gets the placeholder text instead.
        /// </summary>
        public static string GetAboutAuthorized()
        {
            if (Registry.GetValue(RHKeyAbout, "licensesPurchased", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "licensesPurchased", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "licensesPurchased", "<licensesPurchased>");
                return (string)Registry.GetValue(RHKeyAbout, "licensesPurchased", null); ;
            }
        }
        /// <summary>
        /// Reads licensesInUse. It is also a string whose first-run value is placeholder text.
        /// </summary>
        public static string GetAboutActive()
        {
            if (Registry.GetValue(RHKeyAbout, "licensesInUse", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "licensesInUse", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "licensesInUse", "<licensesInUse>");
                return (string)Registry.GetValue(RHKeyAbout, "licensesInUse", null); ;
            }
        }
        /// <summary>
        /// Reads timeOut as a string. Callers must convert it themselves, and its seeded value is
        /// not numeric.
        /// </summary>
        public static string GetAboutTimeOut()
        {
            if (Registry.GetValue(RHKeyAbout, "timeOut", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "timeOut", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "timeOut", "<timeOut>");
                return (string)Registry.GetValue(RHKeyAbout, "timeOut", null); ;
            }
        }
        /// <summary>
        /// Same pattern for the value named clientLicenseId.
        /// </summary>
        public static string GetAboutInstallId()
        {
            if (Registry.GetValue(RHKeyAbout, "clientLicenseId", null) != null)
            {
                return (string)Registry.GetValue(RHKeyAbout, "clientLicenseId", null); ;
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientLicenseId", "<clientLicenseId>");
                return (string)Registry.GetValue(RHKeyAbout, "clientLicenseId", null); ;
            }
        }

        /// <summary>
        /// Named for the basin name, but it reads the value called sBasinId and seeds it with a
        /// placeholder.
        /// </summary>
        public static String GetBasinName()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "sBasinId", "<name>");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null);
            }
        }

        /// <summary>
        /// Numeric design values in this group are stored as text such as "0.0", so callers parse
        /// them. Here the default low reference elevation is 0.0.
        /// </summary>
        public static String GetBasinlowReferenceElevation()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "lowReferenceElevation", "0.0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null);
            }
        }

        /// <summary>
        /// Seeds 7.0 for the label offset from the top of bank.
        /// </summary>
        public static String GetBasinSlopeLabelTopBankOffset()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", "7.0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null);
            }
        }

        /// <summary>
        /// Seeds 2.0 for the slope label height.
        /// </summary>
        public static String GetBasinSlopeLabelHeight()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelHeight", "2.0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null);
            }
        }


        /// <summary>
        /// Seeds "0" with no decimal part, unlike its neighbours, so a parser must accept whole
        /// numbers.
        /// </summary>
        public static String GetBasinSlopeLabelRotation()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelRotation", "0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null);
            }
        }

        /// <summary>
        /// Seeds 0.0 for freeboard.
        /// </summary>
        public static String GetBasinFreeBoard()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "freeBoard", "0.0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null);
            }
        }

        /// <summary>
        /// Seeds 3.0 for basin depth.
        /// </summary>
        public static String GetBasinDepth()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "basinDepth", "3.0");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null);
            }
        }

        /// <summary>
        /// Seeds "4". The override below uses a separate value name with the same default, so the
        /// two can differ once edited.
        /// </summary>
        public static String GetBasinSlope()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "basinSlope", "4");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null);
            }
        }

        /// <summary>
        /// Reads basinOverrideSlope, which is kept apart from basinSlope.
        /// </summary>
        public static String GetBasinSlopeOverride()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "basinOverrideSlope", "4");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null);
            }
        }

        /// <summary>
        /// Seeds "25" for the override radius.
        /// </summary>
        public static String GetBasinRadiusOverride()
        {
            if (Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "basinOverrideRadius", "25");
                return (String)Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null);
            }
        }

        /// <summary>
        /// Gets the Active Data Path from the Registry
        /// </summary>
        public static String RegKeyActiveDataPathGet()
        {
            // This differs from the plain pattern because its default is chosen at run time from
            // the folders present on disk.
            if (Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", null) != null)
            {
                return (String)Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", null);
            }
            else
            {
                // Checks the temp folder spellings first and falls back to the drive root, then
                // saves the choice so later calls skip the checks.
                if (System.IO.Directory.Exists("C:/Temp"))
                {
                    RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/Temp");
                }
                else
                {
                    if (System.IO.Directory.Exists("C:/TEMP"))
                    {
                        RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/TEMP");
                    }
                    else
                    {
                        RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/");
                    }
                }


                // The "C:/" default applies only if the read-back finds nothing after the write.
                return (String)Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", "C:/");
            }
        }

        /// <summary>
        /// Gets a double from the registry, if not found returns a default value.
        /// </summary>
        public static double RegKeyDoubleGet(String KeyName, String SubKeyName)
        {
            if (Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return Convert.ToDouble(Registry.GetValue(KeyName, SubKeyName, null));
            }
            else
            {
                RegKeyStoreDouble(KeyName, SubKeyName, 1.0);
                return Convert.ToDouble(Registry.GetValue(KeyName, SubKeyName, null));
            }
        }

        /// <summary>
        /// Gets an integer from the registry, if not found returns a default value.
        /// </summary>
        public static int RegKeyIntegerGet(String KeyName, String SubKeyName, Int32 iDefault)
        {
            // SetValue stores an Int32 as REG_DWORD, which comes back as a boxed int, so the cast
            // works. A text value under the same name makes the cast throw. The default is iDefault.
            if (Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return (int)Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                RegKeyStoreInt(KeyName, SubKeyName, iDefault);
                return (int)Registry.GetValue(KeyName, SubKeyName, null);
            }
        }

        /// <summary>
        /// Gets a string from the registry, if not found returns an empty string.
        /// </summary>
        public static String RegKeyStringGet(String KeyName, String SubKeyName)
        {
            // The seeded empty string is read back as "" and not null, so callers always get a
            // string after the first call.
            if (Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return (String)Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                RegKeyStoreString(KeyName, SubKeyName, "");
                return (String)Registry.GetValue(KeyName, SubKeyName, null);
            }
        }

        /// <summary>
        /// Gets a String array from the registry, if not found returns placeholder values.
        /// </summary>
        public static String[] RegKeyStringArrayGet(String KeyName, String SubKeyName)
        {
            // A string array is stored as REG_MULTI_SZ and comes back as string[]. When the value
            // is missing, three placeholder entries are seeded.
            if (Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return (String[])Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                RegKeyStoreStringArray(KeyName, SubKeyName, new string[] { "<.>", "<..>", "<...>" });
                return (String[])Registry.GetValue(KeyName, SubKeyName, null);
            }
        }

        /// <summary>
        /// Gets a Boolean from the registry, if not found returns false.
        /// </summary>
        public static bool RegKeyBoolGet(String KeyName, String SubKeyName)
        {
            // A bool is stored as the text "True" or "False", which Convert.ToBoolean parses back.
            // The seeded default is false.
            if (Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return Convert.ToBoolean(Registry.GetValue(KeyName, SubKeyName, null));
            }
            else
            {
                RegKeyStoreBool(KeyName, SubKeyName, false);
                return Convert.ToBoolean(Registry.GetValue(KeyName, SubKeyName, null));
            }
        }

        /// <summary>
        /// Replaces each empty entry with "&lt;...&gt;" in place and returns the same array. For
        /// example, {"a", "", "b"} becomes {"a", "&lt;...&gt;", "b"}. An empty array gives iLength
        /// -1, so the loop never runs. A null entry throws on Length.
        /// </summary>
        private static String[] StringHistoryAudit(String[] arrUserStrings)
        {
            Int32 I;

            Int32 iLength = arrUserStrings.GetLength(0) - 1;

            for (I = 0; I <= iLength; I++)
                if (arrUserStrings[I].Length == 0) arrUserStrings.SetValue("<...>", I);

            return arrUserStrings;
        }

        /// <summary>
        /// Stores an integer into the Registry.
        /// </summary>
        public static void RegKeyStoreInt(String KeyName, String SubKeyName, Int32 iMode)
        {
            // An Int32 is written as REG_DWORD, so RegKeyIntegerGet can cast it back.
            Registry.SetValue(KeyName, SubKeyName, iMode);
        }

        /// <summary>
        /// Stores a double into the Registry.
        /// </summary>
        public static void RegKeyStoreDouble(String KeyName, String SubKeyName, Double dblValue)
        {
            // The double is written as text, which is why RegKeyDoubleGet parses the value instead
            // of casting it.
            Registry.SetValue(KeyName, SubKeyName, dblValue);
        }

        /// <summary>
        /// Stores a string into the Registry.
        /// </summary>
        public static void RegKeyStoreString(String KeyName, String SubKeyName, String String)
        {
            // The string is written as REG_SZ. SetValue rejects a null value, so callers must pass
            // at least an empty string.
            Registry.SetValue(KeyName, SubKeyName, String);
        }

        /// <summary>
        /// Stores a String array into the Registry.
        /// </summary>
        public static void RegKeyStoreStringArray(String KeyName, String SubKeyName, String[] StringArray)
        {
            // The array is written as REG_MULTI_SZ, which RegKeyStringArrayGet reads back as
            // string[].
            Registry.SetValue(KeyName, SubKeyName, StringArray);
        }

        /// <summary>
        /// Stores a Boolean into the Registry.
        /// </summary>
        public static void RegKeyStoreBool(String KeyName, String SubKeyName, bool BoolValue)
        {
            // The bool is written as text, which RegKeyBoolGet parses.
            Registry.SetValue(KeyName, SubKeyName, BoolValue);
        }

        /// <summary>
        /// Stores a String array under the current user key.
        /// </summary>
        public static void RegistryRecordStringArray(String KeyName, String SubKeyName, String[] StringArray)
        {
            // Unlike the other store methods, this writes straight under HKEY_CURRENT_USER.
            // KeyName and SubKeyName are joined into one value name, so "A" and "B" give a value
            // named "AB".
            Registry.CurrentUser.SetValue(KeyName + SubKeyName, StringArray);
        }
    }
}
