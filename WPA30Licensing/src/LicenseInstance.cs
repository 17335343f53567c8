using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace WPA30Licensing
{
    /// <summary>
    /// One licence, read from the decrypted unlock code (the 26 letters of the licence form's
    /// five key fields, 2+6+6+6+6, which the form joins with four dashes): what it is locked to,
    /// when it expires and which features it enables. Also computes the IDs of this computer that
    /// a licence can be locked to.
    /// </summary>
    public class LicenseInstance
    {
        private readonly HashSet<WPA_LICENSE_FEATURES> m_EnabledFeatures = new HashSet<WPA_LICENSE_FEATURES>();
        private string m_LicensedUserName;
        private string m_LicensedComputerID;

        /// <summary>Domain name of this machine, used for the network ID; set before InitFromString.</summary>
        public string DomainName { get; set; }

        public bool LockToUser { get; private set; }
        public bool LockToComputer { get; private set; }
        /// <summary>When true the computer lock is to the network (domain) ID, else to the computer (disk) ID.</summary>
        public bool LockToDomainName { get; private set; }
        public bool IsDemo { get; private set; }
        public DateTime WPAExpiryDate { get; private set; }
        /// <summary>Largest number of assets the licence allows in an optimization or report.</summary>
        internal int MaxAssetCount { get; private set; }

        /// <summary>
        /// Reads a decrypted unlock code. The layout of that text (and the check that it was issued
        /// for this machine) is the licence key scheme, which is not part of this code, so no text
        /// is accepted: the answer is always false and the licence stays empty.
        /// </summary>
        public bool InitFromString(string decryptedCode)
        {
            return false;
        }

        public bool GetFeatureEnabled(WPA_LICENSE_FEATURES feature)
        {
            return m_EnabledFeatures.Contains(feature);
        }

        public bool VerifyUserNameInfo(string userName)
        {
            return m_LicensedUserName != null && string.Equals(m_LicensedUserName, userName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the licence's computer ID is this machine's network ID (locked to the domain
        /// name) or its computer ID.
        /// </summary>
        public bool VerifyComputerID()
        {
            string currentID = LockToDomainName ? ComputeComputerDomainID(DomainName) : ComputeComputerHDID();
            return m_LicensedComputerID != null && m_LicensedComputerID == currentID;
        }

        /// <summary>
        /// The network ID: a hash of the domain name, shown as four groups of four hex digits.
        /// </summary>
        public static string ComputeComputerDomainID(string domainName)
        {
            return FormatID((domainName ?? string.Empty).ToUpperInvariant());
        }

        /// <summary>
        /// The computer ID: a hash of the system disk's volume serial number on Windows, of the
        /// machine id elsewhere (or of the machine name when there is none), shown as four groups
        /// of four hex digits.
        /// </summary>
        public static string ComputeComputerHDID()
        {
            string source = null;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                uint serial, maxComponentLength, flags;
                string root = Path.GetPathRoot(Environment.SystemDirectory);
                if (GetVolumeInformation(root, null, 0, out serial, out maxComponentLength, out flags, null, 0))
                    source = serial.ToString("X8");
            }
            else if (File.Exists("/etc/machine-id"))
            {
                source = File.ReadAllText("/etc/machine-id").Trim();
            }
            return FormatID(string.IsNullOrEmpty(source) ? Environment.MachineName : source);
        }

        /// <summary>
        /// Description of each feature code, for the licence form's feature list.
        /// </summary>
        public static Dictionary<WPA_LICENSE_FEATURES, string> GetFeatureDescriptionTable()
        {
            return new Dictionary<WPA_LICENSE_FEATURES, string>
            {
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_BASIC_USER, "Basic user (no higher moments or risk budgets)" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_POPT, "Portfolio optimization" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_SPG, "Full-scale optimization" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_FACTOR_BASED_ANALYSIS, "Factor analysis" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_WEALTH_ANALYSIS, "Wealth configuration and analysis" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_REPORT_CONFIG, "Report configuration" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_ENABLE_MATLAB_CALCULATOR, "MATLAB calculator" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_FEATURE_INCOME, "Income analysis" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_MATLAB_INTERFACE, "Save as MATLAB file" },
                { WPA_LICENSE_FEATURES.WPALICENSE_WORD, "Command status display" },
                { WPA_LICENSE_FEATURES.InflationAdjustStochasticSequencingCalculations, "No stochastic inflation adjustment" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_ENABLE_XMLWEALTHFILECONFIG, "Load and save wealth rules as XML" },
                { WPA_LICENSE_FEATURES.WPA_LIC_FEATURE_CHANGE_TIME_SERIES_DIR, "Change and update the time series location" },
                { WPA_LICENSE_FEATURES.WPA_LIC_FEATURE_MANAGE_LICENSED_USERS, "Logs and administration" },
                { WPA_LICENSE_FEATURES.PROBABALILITY_LOSS_CONTINUOUS, "Continuous exposure to loss" },
                { WPA_LICENSE_FEATURES.ExpressStyles, "Professional edition" },
                { WPA_LICENSE_FEATURES.eHorizonX, "No equilibrium return types" },
                { WPA_LICENSE_FEATURES.WPA_LICENSE_RETURN_EXPOSED_TO_CLIENT, "Returns exposed to client" },
                { WPA_LICENSE_FEATURES.TRACKING_ERROR_OPTIMIZATION, "No tracking-error optimization" },
                { WPA_LICENSE_FEATURES.wlfpHedgeFundOptimization, "Hedge fund optimization" }
            };
        }

        private static string FormatID(string source)
        {
            byte[] hash;
            using (SHA1 sha = SHA1.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
            }
            StringBuilder id = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i > 0 && i % 2 == 0)
                    id.Append('-');
                id.Append(hash[i].ToString("X2"));
            }
            return id.ToString();
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int fileSystemNameSize);
    }
}
