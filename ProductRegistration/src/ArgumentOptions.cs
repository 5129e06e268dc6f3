/*
 * Parses the wizard's command line in one pass. Switches match case-insensitively, and each one
 * moves the loop index past the values it takes, so those values are never read again as switches.
 * A switch given twice keeps its last values.
 */
namespace ProductRegistration
{
    /// <summary>
    /// The command line: -product &lt;name&gt;, -version &lt;x.y&gt; and -exitiflicensed &lt;product&gt; &lt;version&gt;.
    /// Options that are absent stay null or false; other arguments are ignored.
    /// </summary>
    class ArgumentOptions
    {
        public ArgumentOptions(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "-product":
                        // A switch with no value after it is skipped, so for args {"-product"} the
                        // property stays null.
                        if (i + 1 < args.Length)
                            ProductInstallation = args[++i];
                        break;
                    case "-version":
                        if (i + 1 < args.Length)
                            ProductVersion = args[++i];
                        break;
                    case "-exitiflicensed":
                        // Both values must follow. For args {"-exitiflicensed", "DotImage"}
                        // nothing is set, and "DotImage" is then read as an unknown switch and
                        // ignored.
                        if (i + 2 < args.Length)
                        {
                            ExitIfLicensed = true;
                            ExitIfLicensedProduct = args[++i];
                            ExitIfLicensedVersion = args[++i];
                        }
                        break;
                }
            }
        }

        public string ProductInstallation { get; private set; }

        public string ProductVersion { get; private set; }

        public bool ExitIfLicensed { get; private set; }

        public string ExitIfLicensedProduct { get; private set; }

        public string ExitIfLicensedVersion { get; private set; }
    }
}
