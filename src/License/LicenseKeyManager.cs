/*
 * Generates and checks 23-character license keys made of 20 symbols from a 32-symbol alphabet, in
 * four dash-separated groups of five. A generated key holds 17 random symbols, then the
 * application's major version, a zero minor version, and a checksum of the preceding 19 symbol
 * values masked to five bits. Both validation paths, from arguments or from the registry, compare
 * the version symbols at dashed positions 20 and 21 with the running assembly and recompute the
 * checksum against position 22. Only when all checks pass do they store the name and key and set
 * the activated flag that the properties expose.
 */
using System;
using System.Security.Cryptography;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.License;

internal static class LicenseKeyManager
{
    public const int LICENSENAME_LENGTH = 36;
    public const int LICENSEKEY_LENGTH = 23;
    public const int LICENSEKEY_SECTION_COUNT = 4;
    public const int LICENSEKEY_SECTION_LENGTH = 5;
    private const int LICENSEKEY_LENGTH_MINUS_DASHES = 20;
    private const int LICENSEKEY_LENGTH_DIGITS = 19;
    private const int LICENSEKEY_LENGTH_RANDOMDIGITS = 17;
    private const int LICENSEKEY_INDEX_APPVERSIONMAJOR = 20;
    private const int LICENSEKEY_INDEX_APPVERSIONMINOR = 21;
    private const int LICENSEKEY_INDEX_SUMCHECK = 22;
    private const int DASH_COUNT = 3;
    /// <summary>
    /// Masks sums to five bits (0..31), matching the 32 entries of the lookup table; it is also
    /// passed as the exclusive upper bound for random symbols.
    /// </summary>
    private const int DIGIT_MASK = 31; // 00011111
    /// <summary>
    /// Cleared at the start of each validation, so a failed check drops an earlier activation while
    /// the stored name and key keep their last successful values.
    /// </summary>
    private static bool m_nIsActivated = false;
    private static string m_zLicenseName = "";
    private static string m_zLicenseKey = "";

    private static string[] LICENSEKEY_LOOKUP_TABLE =
    {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "J",
            "K",
            "L",
            "M",
            "N",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"
        };

    public static bool IsActivated
    {
        get => m_nIsActivated;
    }

    public static string LicenseName
    {
        get => m_zLicenseName;
    }

    public static string LicenseKey
    {
        get => m_zLicenseKey;
    }

    // net48 has no RandomNumberGenerator.GetInt32: the same from the crypto provider's bytes.
    private static int GetInt32(int iFrom, int iTo)
    {
        byte[] ab = new byte[4];
        using (var cRng = new RNGCryptoServiceProvider()) cRng.GetBytes(ab);
        // Result lies in [iFrom, iTo): the remainder of an unsigned 32-bit random value divided by
        // the range width. Equal bounds throw DivideByZeroException.
        return iFrom + (int)(BitConverter.ToUInt32(ab, 0) % (uint)(iTo - iFrom));
    }

    public static string GenerateLicenseKey()
    {
        int nValueAppVersionMajor = 0;
        int nValueAppVersionMinor = 0;
        int nSumCheck = 0;
        int[] anLicenseKeyBuffer = new int[20];

        // create random license key digits without sumcheck
        for (int nIndex = 0; nIndex < LICENSEKEY_LENGTH_RANDOMDIGITS; nIndex++)
        {
            // GetInt32(0, 31) yields 0..30, so random symbols run from "2" to "Y"; "Z" can appear
            // only in the version or checksum positions.
            anLicenseKeyBuffer[nIndex] = GetInt32(0, DIGIT_MASK);
        }

        // obtain encoded application version
        nValueAppVersionMajor = typeof(LicenseKeyManager).Assembly.GetName().Version?.Major ?? 0;
        // Buffer index 17 lands at position 20 of the dashed key, because the three dashes before
        // it shift it by three; ValidateLicenseKeyVersionMajorField reads it there. A major
        // version above 31 makes the lookup during encoding throw IndexOutOfRangeException.
        anLicenseKeyBuffer[LICENSEKEY_LENGTH_RANDOMDIGITS] = nValueAppVersionMajor;

        nValueAppVersionMinor = 0;
        // Minor is always 0, encoded as "2" at dashed position 21, matching
        // EncodeApplicationVersionMinor.
        anLicenseKeyBuffer[LICENSEKEY_LENGTH_RANDOMDIGITS + 1] = nValueAppVersionMinor;

        // calculate compact sum of all bytes
        nSumCheck = 0;

        for (int nCharIndex = 0; nCharIndex < LICENSEKEY_LENGTH_DIGITS; nCharIndex++)
        {
            nSumCheck += anLicenseKeyBuffer[nCharIndex];
        }

        // Example: values summing to 100 give 100 & 31 = 4, stored as "6" at buffer index 19,
        // which is dashed position 22.
        nSumCheck &= DIGIT_MASK;
        anLicenseKeyBuffer[LICENSEKEY_LENGTH_DIGITS] = nSumCheck;

        // encode each char
        string zLicenseKey = "";

        for (int nIndex = 0; nIndex < LICENSEKEY_LENGTH_MINUS_DASHES; nIndex++)
        {
            zLicenseKey += LICENSEKEY_LOOKUP_TABLE[anLicenseKeyBuffer[nIndex]];
        }

        // Groups the 20 symbols as 5-5-5-5 with three dashes, giving 23 characters.
        return Stringx.Mid(zLicenseKey, 0, 5) + "-" + Stringx.Mid(zLicenseKey, 5, 5) + "-" + Stringx.Mid(zLicenseKey, 10, 5) + "-" + Stringx.Mid(zLicenseKey, 15, 5);
    }

    /// <summary>
    /// Checks run in this order: non-empty inputs, major symbol, minor symbol, checksum; the
    /// properties change only after all of them pass.
    /// </summary>
    public static bool ValidateLicense(string? zLicenseName, string? zLicenseKey)
    {
        m_nIsActivated = false;

        // The name only has to be non-empty; no check ties it to the key.
        if (string.IsNullOrEmpty(zLicenseName))
        {
            return false;
        }

        if (string.IsNullOrEmpty(zLicenseKey))
        {
            return false;
        }

        // check encoded application version
        if (!ValidateLicenseKeyVersionMajorField(zLicenseKey))
        {
            return false;
        }

        if (!ValidateLicenseKeyVersionMinorField(zLicenseKey))
        {
            return false;
        }

        // check sumcheck

        if (!ValidateLicenseKeySumField(zLicenseKey))
        {
            return false;
        }

        SetLicenseProperties(zLicenseName, zLicenseKey);

        m_nIsActivated = true;

        return true;
    }

    public static bool ValidateLicenseInRegistry()
    {
        m_nIsActivated = false;

        // read license from registry
        string zLicenseName = Registryx.ReadString("License", Resources.zLicenseKeyManager_Registry_LicenseName, "");

        // Registry reads default to "" when a value is absent, so an empty name means no license
        // is stored.
        if (zLicenseName == "")
        {
            return false;
        }

        string zLicenseKey = Registryx.ReadString("License", Resources.zLicenseKeyManager_Registry_LicenseKey, "");

        if (string.IsNullOrEmpty(zLicenseKey))
        {
            return false;
        }

        // check encoded application version
        if (!ValidateLicenseKeyVersionMajorField(zLicenseKey))
        {
            return false;
        }

        if (!ValidateLicenseKeyVersionMinorField(zLicenseKey))
        {
            return false;
        }

        // check sumcheck

        if (!ValidateLicenseKeySumField(zLicenseKey))
        {
            return false;
        }

        SetLicenseProperties(zLicenseName, zLicenseKey);

        m_nIsActivated = true;

        return true;
    }

    /// <summary>
    /// Stores the pair as given, without validation; ValidateLicenseInRegistry reads the same
    /// values back.
    /// </summary>
    public static void WriteLicenseToRegistry(string zLicenseName, string zLicenseKey)
    {
        Registryx.WriteString("License", Resources.zLicenseKeyManager_Registry_LicenseName, zLicenseName);
        Registryx.WriteString("License", Resources.zLicenseKeyManager_Registry_LicenseKey, zLicenseKey);
    }


    // Encodes and decodes the application version to be included in the license key

    private static string EncodeApplicationVersionMajor()
    {
        // This is the same assembly GenerateLicenseKey reads, since both methods are in this
        // class, so a key validates only under the major version it was generated with.
        int nApplicationVersionMajor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;

        return LICENSEKEY_LOOKUP_TABLE[nApplicationVersionMajor];
    }

    private static string EncodeApplicationVersionMinor()
    {
        int nApplicationVersionMinor = 0;

        return LICENSEKEY_LOOKUP_TABLE[nApplicationVersionMinor];
    }

    private static int GetApplicationVersionMajorFromLicenseKey(string zLicenseKey)
    {
        // Reads dashed position 20, the major-version symbol, and turns it back into its table
        // index.
        string value = Stringx.Mid(zLicenseKey, 20, 1);

        return GetLicenseKeyLookupTableItemIndex(value);
    }

    private static int GetApplicationVersionMinorFromLicenseKey(string zLicenseKey)
    {
        string value = Stringx.Mid(zLicenseKey, LICENSEKEY_INDEX_APPVERSIONMINOR, 1);

        return GetLicenseKeyLookupTableItemIndex(value);
    }



    private static int GetLicenseKeyLookupTableItemIndex(string value)
    {
        for (int index = 0; index < LICENSEKEY_LOOKUP_TABLE.Length; index++)
        {
            if (object.Equals(LICENSEKEY_LOOKUP_TABLE[index], value))
            {
                return index;
            }
        }

        // Unknown characters, including lowercase letters, map to 0, the same value as "2", so
        // they count as 0 in the checksum.
        return 0;
    }

    private static string GetLicenseKeyDigitsString(string zLicenseKey)
    {
        string zKey = zLicenseKey.Replace("-", "");

        // Drops the dashes and the final checksum symbol, leaving 19 symbols for a well-formed
        // key.
        return zKey.Substring(0, zKey.Length - 1);
    }

    private static int GetLicenseKeyDigitsSumValue(string zLicenseKeyDigits)
    {
        int nSumCheck = 0;

        int nKeyLength = zLicenseKeyDigits.Length;

        for (int nIndex = 0; nIndex < nKeyLength; nIndex++)
        {
            string zItemValue = zLicenseKeyDigits.Substring(nIndex, 1);
            nSumCheck += GetLicenseKeyLookupTableItemIndex(zItemValue);
        }

        nSumCheck &= DIGIT_MASK;

        return nSumCheck;
    }

    /// <summary>
    /// Called only after validation succeeds, so LicenseName and LicenseKey hold the last accepted
    /// pair.
    /// </summary>
    private static void SetLicenseProperties(string zLicenseName, string zLicenseKey)
    {
        m_zLicenseName = zLicenseName;
        m_zLicenseKey = zLicenseKey;
    }


    private static bool ValidateLicenseKeyVersionMajorField(string zLicenseKey)
    {
        string zFieldValue = Stringx.Mid(zLicenseKey, 20, 1);
        string zComparisonValue = EncodeApplicationVersionMajor();

        return string.Equals(zFieldValue, zComparisonValue);
    }

    private static bool ValidateLicenseKeyVersionMinorField(string zLicenseKey)
    {
        string zFieldValue = Stringx.Mid(zLicenseKey, LICENSEKEY_INDEX_APPVERSIONMINOR, 1);
        string zComparisonValue = EncodeApplicationVersionMinor();

        return string.Equals(zFieldValue, zComparisonValue);
    }

    private static bool ValidateLicenseKeySumField(string zLicenseKey)
    {
        // Substring throws ArgumentOutOfRangeException when the key has fewer than 23 characters;
        // this line runs only after both version checks pass.
        int nKeySumCheckValue = GetLicenseKeyLookupTableItemIndex(zLicenseKey.Substring(LICENSEKEY_INDEX_SUMCHECK, 1));

        // The sum covers every symbol before the checksum, including the two version symbols, just
        // as generation does.
        if (GetLicenseKeyDigitsSumValue(GetLicenseKeyDigitsString(zLicenseKey)) == nKeySumCheckValue)
        {
            return true;
        }

        return false;
    }
}
