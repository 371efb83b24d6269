/*
 * Picks the colours and the application icon for the add-in's command bar container inside Word,
 * so they match the Office UI theme the user has chosen. The constructor stores the add-in module
 * and then runs the theme setup. That setup asks GetOfficeScheme for a scheme, which starts from a
 * default based on the host major version and refines it from the theme value under the current
 * user's Office Common registry key. The setup then fills officeColorTheme with one palette set
 * for version 16 and later and another for older hosts, and hands over to the base class.
 * GetAppIcon uses the same version and scheme test to choose between two icons.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using BriraLin.AppContainer;
using ObroVik.MSO;
using System.Drawing;
using BriraLin.Common;
using System.Diagnostics;
namespace BriraLin.MyRibbon
{
    /// <summary>
    /// Command bars container of the Word add-in.
    /// </summary>
    internal class WordRebar : AppRebar
    {
        /// <summary>
        /// Add-in module that supplies HostMajorVersion; it is read by the theme, icon and version
        /// lookups and returned through Module.
        /// </summary>
        private BriraLin.WordAddIn.AddinModule module;
        public WordRebar(AppRebarManager manager, BriraLin.WordAddIn.AddinModule module, IntPtr hwndMainWnd) : base(manager, hwndMainWnd)
        {
            // Must be assigned before InitializeOfficeColorTheme runs on the next lines, because
            // GetOfficeScheme and GetHostMajorVersion dereference this field.
            this.module = module;
            AppLogger.Info($"WordRebar: constructing — host version: {module.HostMajorVersion}");
            InitializeOfficeColorTheme();
        }
        /// <summary>
        /// Values of the "Theme" registry entry, read for hosts below version 15; zero is not
        /// listed because the default branch treats it as unset.
        /// </summary>
        public const int BLUE = 1;
        public const int SILVER = 2;
        public const int BLACK = 3;
        /// <summary>
        /// Values of the "UI Theme" entry for version 15 hosts. They overlap in number with BLUE
        /// and SILVER, which does not matter because each set is matched only in its own version
        /// branch.
        /// </summary>
        public const int WHITE_MSO15 = 0;
        public const int LIGHTGRAY_MSO15 = 1;
        public const int DARKGRAY_MSO15 = 2;
        /// <summary>
        /// Values of the "UI Theme" entry for version 16 and later; any other number, such as the
        /// -1 returned when the entry is missing, falls back to Colorful.
        /// </summary>
        public const int COLORFUL_MSO16 = 0;
        public const int DARKGRAY_MSO16 = 3;
        public const int BLACK_MSO16 = 4;
        public const int WHITE_MSO16 = 5;
        public override bool Connect(Form parentForm, IntPtr hwndMainWnd)
        {
            return base.Connect(parentForm, hwndMainWnd);
        }
        public override object Module
        {
            get
            {
                return this.module;
            }
        }
        /// <summary>
        /// Fills officeColorTheme for the scheme returned by GetOfficeScheme, using one palette set
        /// for version 16 and later and another for older hosts. Schemes without a case here leave
        /// the fields as they were, for example Black on version 16, or Blue and Silver below 15.
        /// HighlightedBoxOverlaid is set to true only for Colorful and DarkGray on version 16 and
        /// later; the other cases do not touch it.
        /// </summary>
        protected override void InitializeOfficeColorTheme()
        {
            OfficeColorScheme t = GetOfficeScheme();
            AppLogger.Info($"WordRebar: initializing color theme — scheme: {t}, hostVersion: {GetHostMajorVersion()}");
            // The version test uses GetHostMajorVersion, which falls back to the executable's file
            // version when the module reports 0; the scheme above was resolved from the module
            // value alone.
            if (GetHostMajorVersion() >= 16)
            {
                switch (t)
                {
                    case OfficeColorScheme.msoOfficeColorSchemeWhite:
                        officeColorTheme.RebarBackground = Color.White;
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 43, 87, 154);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 198, 198, 198);
                        officeColorTheme.BottomClientBorder = Color.FromArgb(255, 198, 198, 198);
                        officeColorTheme.RebarForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.White;
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        // Alpha values of 50 and 100 tint the active caption blue while letting
                        // the background underneath show through. The Colorful and DarkGray cases
                        // use opaque colours and set HighlightedBoxOverlaid instead.
                        officeColorTheme.HighlightedBox = Color.FromArgb(50, 43, 87, 154);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(100, 43, 87, 154);
                        break;

                    case OfficeColorScheme.msoOfficeColorSchemeColorful:
                        officeColorTheme.RebarBackground = Color.FromArgb(255, 42, 87, 154);
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 42, 87, 154);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 42, 87, 154);
                        officeColorTheme.BottomClientBorder = Color.FromArgb(255, 213, 213, 213);
                        officeColorTheme.RebarForeground = Color.White;
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.FromArgb(255, 241, 241, 241);
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.HighlightedBox = Color.FromArgb(255, 62, 109, 182);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(255, 18, 64, 120);
                        officeColorTheme.HighlightedBoxOverlaid = true;
                        break;

                    case OfficeColorScheme.msoOfficeColorSchemeDarkGray:
                        officeColorTheme.RebarBackground = Color.FromArgb(255, 69, 69, 69);
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 69, 69, 69);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 69, 69, 69);
                        officeColorTheme.BottomClientBorder = Color.FromArgb(255, 178, 178, 178);
                        officeColorTheme.RebarForeground = Color.FromArgb(255, 240, 240, 240);
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.FromArgb(255, 178, 178, 178);
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.HighlightedBox = Color.FromArgb(255, 87, 87, 87);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(255, 48, 48, 48);
                        officeColorTheme.HighlightedBoxOverlaid = true;
                        break;
                }
            }
            else
            {
                switch (t)
                {
                    case OfficeColorScheme.msoOfficeColorSchemeWhite:
                        officeColorTheme.RebarBackground = Color.White;
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 43, 87, 154);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 198, 198, 198);
                        // Below version 16 each case copies the caption border into the client
                        // border, so changing BottomCaptionBorder here changes both.
                        officeColorTheme.BottomClientBorder = officeColorTheme.BottomCaptionBorder;
                        officeColorTheme.RebarForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.White;
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.HighlightedBox = Color.FromArgb(50, 43, 87, 154);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(100, 43, 87, 154);
                        break;

                    case OfficeColorScheme.msoOfficeColorSchemeLightGray:
                        officeColorTheme.RebarBackground = Color.FromArgb(255, 246, 246, 246);
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 25, 71, 138);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 158, 158, 158);
                        officeColorTheme.BottomClientBorder = officeColorTheme.BottomCaptionBorder;
                        officeColorTheme.RebarForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.FromArgb(255, 250, 250, 250);
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.HighlightedBox = Color.FromArgb(50, 43, 87, 154);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(100, 43, 87, 154);
                        break;

                    case OfficeColorScheme.msoOfficeColorSchemeDarkGray:
                        officeColorTheme.RebarBackground = Color.FromArgb(255, 229, 229, 229);
                        officeColorTheme.RebarUIBackground = Color.IndianRed;
                        officeColorTheme.TopCaptionBorderActive = Color.FromArgb(255, 52, 52, 52);
                        officeColorTheme.TopCaptionBorderInactive = Color.FromArgb(255, 131, 131, 131);
                        officeColorTheme.BottomCaptionBorder = Color.FromArgb(255, 140, 140, 140);
                        officeColorTheme.BottomClientBorder = officeColorTheme.BottomCaptionBorder;
                        officeColorTheme.RebarForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.RebarUIForeground = Color.FromArgb(255, 249, 249, 249);
                        officeColorTheme.RebarClientBackground = Color.FromArgb(255, 243, 243, 243);
                        officeColorTheme.RebarClientForeground = Color.FromArgb(255, 51, 51, 51);
                        officeColorTheme.HighlightedBox = Color.FromArgb(50, 43, 87, 154);
                        officeColorTheme.HighlightedBoxPressed = Color.FromArgb(100, 43, 87, 154);
                        break;
                }

            }

            // Runs after the fields are filled, so the base class sees the palette chosen above.
            base.InitializeOfficeColorTheme();
            AppLogger.Debug("WordRebar: color theme applied");
        }
        /// <summary>
        /// Returns the wordIcon_16 resource for version 16 and later hosts on any scheme except
        /// White, and the wordIcon resource otherwise, both passed through the manager's
        /// GetNormalizedImage. Example: a version 16 host with UI Theme 3 resolves to DarkGray and
        /// gets wordIcon_16; with UI Theme 5 it resolves to White and gets wordIcon.
        /// </summary>
        protected override Bitmap GetAppIcon()
        {
            if (GetHostMajorVersion() >= 16 &&
                GetOfficeScheme() != OfficeColorScheme.msoOfficeColorSchemeWhite)
                return this.Manager.GetNormalizedImage(BriraLin.WordAddIn.Properties.Resources.wordIcon_16, false);
            else
                return this.Manager.GetNormalizedImage(BriraLin.WordAddIn.Properties.Resources.wordIcon, false);
        }
        /// <summary>
        /// 获取宿主应用的主版本号
        /// </summary>
        /// <returns>宿主应用的主版本号</returns>
        private int GetHostMajorVersion()
        {
            // A reported version of 0 falls back to the major part of the running executable's
            // file version, so an executable versioned 16.0.x yields 16. The result is not stored,
            // so each call reads the file again.
            if (this.module.HostMajorVersion == 0)
            {
                string appPath = Application.ExecutablePath;

                // 使用FileVersionInfo来获取版本信息
                var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(appPath);
                return versionInfo.FileMajorPart;
            }

            return this.module.HostMajorVersion;
        }

        /// <summary>
        /// Resolves the user's Office colour scheme. It starts from a version default: Colorful for
        /// 16 and later, White for 15, Blue otherwise. It then opens the Office Common key for that
        /// version under the current user and overrides the default from the stored theme value; a
        /// missing key keeps the default.
        /// </summary>
        public OfficeColorScheme GetOfficeScheme()
        {
            int t = this.module.HostMajorVersion;
            AppLogger.Debug($"WordRebar.GetOfficeScheme: reading registry for Office version {t}");
            OfficeColorScheme r;
            if (t >= 16)
                r = OfficeColorScheme.msoOfficeColorSchemeColorful;
            else if (t == 15)
                r = OfficeColorScheme.msoOfficeColorSchemeWhite;
            else
                r = OfficeColorScheme.msoOfficeColorSchemeBlue;

            // Example: a version of 16 opens Software\Microsoft\Office\16.0\Common; the using
            // block disposes the registry wrapper when done.
            using (ADXRegistry reg = ADXRegistry.CurrentUser.
                OpenKey(@"Software\Microsoft\Office\" + t + ".0" + @"\Common", false))
            {
                // Null when the key does not exist, in which case the version default chosen above
                // is returned unchanged.
                if (reg.CurrentKey != null)
                {
                    // Office 16/Office 365
                    if (t >= 16)
                    {
                        // The -1 default marks a missing entry. Because -1 is an int, it reaches
                        // the switch and lands in the default case as Colorful; a value stored as
                        // another type takes the else branch, which also gives Colorful.
                        object obj = reg.CurrentKey.GetValue("UI Theme", -1);
                        if (obj is int)
                        {
                            switch ((int)obj)
                            {
                                // 3: dark gray
                                case BriraLin.MyRibbon.WordRebar.DARKGRAY_MSO16:
                                    r = OfficeColorScheme.msoOfficeColorSchemeDarkGray;
                                    break;
                                // 4: black
                                case BriraLin.MyRibbon.WordRebar.BLACK_MSO16:
                                    r = OfficeColorScheme.msoOfficeColorSchemeBlack;
                                    break;
                                // 5: white
                                case BriraLin.MyRibbon.WordRebar.WHITE_MSO16:
                                    r = OfficeColorScheme.msoOfficeColorSchemeWhite;
                                    break;
                                // 0: colorful, also the default
                                case BriraLin.MyRibbon.WordRebar.COLORFUL_MSO16:
                                default:
                                    r = OfficeColorScheme.msoOfficeColorSchemeColorful;
                                    break;
                            }
                        }
                        else
                        {
                            r = OfficeColorScheme.msoOfficeColorSchemeColorful;
                        }
                    }
                    // Office 15
                    else if (t == 15)
                    {
                        // Same pattern for version 15: a missing entry gives -1 and resolves to
                        // White, while a stored 2 gives DarkGray.
                        object obj = reg.CurrentKey.GetValue("UI Theme", -1);
                        if (obj is int)
                        {
                            switch ((int)obj)
                            {
                                // light gray theme
                                case BriraLin.MyRibbon.WordRebar.LIGHTGRAY_MSO15:
                                    r = OfficeColorScheme.msoOfficeColorSchemeLightGray;
                                    break;
                                // dark gray theme
                                case BriraLin.MyRibbon.WordRebar.DARKGRAY_MSO15:
                                    r = OfficeColorScheme.msoOfficeColorSchemeDarkGray;
                                    break;
                                // white theme, also the default
                                case BriraLin.MyRibbon.WordRebar.WHITE_MSO15:
                                default:
                                    r = OfficeColorScheme.msoOfficeColorSchemeWhite;
                                    break;
                            }
                        }
                        else
                        {
                            r = OfficeColorScheme.msoOfficeColorSchemeWhite;
                        }
                    }
                    // Office 2010 - Office 2007
                    else
                    {
                        // Older hosts keep their scheme under "Theme"; the default 0 means not set
                        // and reaches the default case.
                        object obj = reg.CurrentKey.GetValue("Theme", 0);
                        if (obj is int)
                        {
                            switch ((int)obj)
                            {
                                // blue theme, first in enum list, would be value zero, but that means not set
                                case BriraLin.MyRibbon.WordRebar.BLUE:
                                    r = OfficeColorScheme.msoOfficeColorSchemeBlue;
                                    break;
                                case BriraLin.MyRibbon.WordRebar.SILVER:
                                    r = OfficeColorScheme.msoOfficeColorSchemeSilver;
                                    break;
                                // black Office 2007 is best match for Office 2010 black
                                case BriraLin.MyRibbon.WordRebar.BLACK:
                                    r = OfficeColorScheme.msoOfficeColorSchemeBlack;
                                    break;
                                // Office 2007 defaults to blue, Office 2010 to silver
                                default:
                                    // Example: version 12 with no Theme entry yields Blue and
                                    // version 14 yields Silver; version 13, or anything below 12,
                                    // matches neither test and keeps the Blue set at the start.
                                    if (t == 12)
                                        r = OfficeColorScheme.msoOfficeColorSchemeBlue;
                                    else if (t >= 14)
                                        r = OfficeColorScheme.msoOfficeColorSchemeSilver;
                                    break;
                            }
                        }
                        else
                        {
                            // Office 2007 defaults to blue, Office 2010 to silver
                            if (t == 12)
                                r = OfficeColorScheme.msoOfficeColorSchemeBlue;
                            else if (t >= 14)
                                r = OfficeColorScheme.msoOfficeColorSchemeSilver;
                        }
                    }
                }
            }
            AppLogger.Debug($"WordRebar.GetOfficeScheme: resolved scheme = {r}");
            return r;
        }
    }
}
