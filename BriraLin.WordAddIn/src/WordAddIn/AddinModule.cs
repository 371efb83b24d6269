/*
 * Runs BriraLin's custom UI inside Word. The constructor hooks Word window events and, in a
 * recognised host process, an AppRebarManager whose callbacks build a WordRebar and a
 * HostUIContainer pane for a Word main window. Pane commands come back through
 * WordExecuteRibbonCommand, which focuses Word and routes an id and alias via
 * WM_EXECUTE_RIBBON_COMMAND to AddinModule_OnSendMessage; Word events go the other way to the
 * active container. A licence gate, first asked when a task pane is about to be created, decides
 * whether panes and the rebar appear. Version checks run on pool threads and report through
 * WinForms timers that poll volatile fields.
 */
using ObroVik.MSO;
using ObroVik.WD;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.MyRibbon;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BriraLin.WordAddIn
{
    
    /// <summary>
    /// The GUID and ProgId fix the module's COM identity, and AddinRegister and AddinUnregister
    /// register and remove it under them, so changing either registers a different COM class.
    /// </summary>
    [
    Guid("D99DEE40-A7C2-48EF-90C6-6CFF8D108871"),
    ProgIdAttribute("BriraLinWordAddIn.AddinModule")
    ]
    public class AddinModule : ADXAddinModule, IWin32Window
    {
        /// <summary>
        /// Folder of this assembly, recomputed each time rebarManager_OnCreateClientPane runs and
        /// passed as the first argument of HostUIContainer; it stays null until the first pane is
        /// created.
        /// </summary>
        private string currentDirPath;

        internal const int WM_USER = 1024;
        /// <summary>
        /// Private message ids sent through the module's SendMessage and told apart in
        /// AddinModule_OnSendMessage by an if/else chain, so the three must stay distinct from each
        /// other.
        /// </summary>
        internal const int WM_EXECUTE_RIBBON_COMMAND = 17384;
        internal const int WM_SELECTION_CHANGE_COMMAND = 17394;
        internal const int WM_DOCUMENT_CHANGE_COMMAND = 17404;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owns the seven Word task-pane items below; its ADXBeforeTaskPaneInstanceCreate event is
        /// where the licence gate is first consulted, and ShutDownBriraLin disables its items when
        /// the licence is declined.
        /// </summary>
        private ADXWordTaskPanesManager taskPanesManager;
        /// <summary>
        /// The top-docked menu pane, shown after activation and re-shown when a Word window is
        /// activated without an instance of it. It has no Tag, so it is left out of the container's
        /// TaskPanes map.
        /// </summary>
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem1;
        private ADXRibbonTab adxRibbonTab1;
        private ADXRibbonGroup adxRibbonGroup1;
        private ADXRibbonButton adxRibbonButton1;
        /// <summary>
        /// The right-docked font-styles pane item, handed out through StylePaneItem.
        /// </summary>
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem2;
        /// <summary>
        /// WindowActivate and ProtectedViewWindowActivate are subscribed in the constructor, the
        /// document and selection events in InitializeComponent.
        /// </summary>
        private ADXWordAppEvents wordAppEvents;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem3;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem4;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem5;
        /// <summary>
        /// These commands attach to Word's built-in alignment and paragraph-mark buttons by IdMso,
        /// so the add-in hears when they are used.
        /// </summary>
        private ADXRibbonCommand alignLeftButton;
        private ADXRibbonCommand alignCenterButton;
        private ADXRibbonCommand alignRightButton;
        private ADXRibbonCommand alignJustifyButton;
        private ADXRibbonCommand paragraphMarksButton;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem6;
        private ADXBackstageView backstageView;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem7;

        /// <summary>
        /// True in every state but Licensed, so Unknown and Pending count as expired too:
        /// rebarManager_OnCreateCustomUI builds no rebar until the licence has settled as Licensed.
        /// </summary>
        private bool licenseExpired
        {
            get
            {
                return licenseState != LicenseState.Licensed;
            }
        }

        /// <summary>
        /// Null when the host process is not one of the four names the constructor accepts, and
        /// again after AddinFinalize.
        /// </summary>
        private AppRebarManager rebarManager = null;
        /// <summary>
        /// Cleared once RibbonHideTimer_Tick has executed MinimizeRibbon successfully.
        /// </summary>
        private bool ribbonVisible = true;
        /// <summary>
        /// Created on the first MinimizeRibbonAsync call and kept, so later calls do not start a
        /// second one.
        /// </summary>
        private Timer ribbonHideTimer = null;
        /// <summary>
        /// Theme name chosen in the UI, loaded from and saved to the user's registry; empty means
        /// no choice, and OnCustomThemeUpdate then falls back to the first offered theme.
        /// </summary>
        private string activeTheme = string.Empty;
        /// <summary>
        /// Filled in AddinModule_AddinStartupComplete; null before that event, or for good when
        /// reading the key names failed.
        /// </summary>
        private string[] classesRootSubkeys = null;

        /// <summary>
        /// Word's ribbon UI object, kept from OnRibbonLoaded; until that event InvalidateRibbon
        /// does nothing.
        /// </summary>
        private IRibbonUI defaultRibbon = null;

        // licence gate state
        private Timer licenseTimer = null;
        /// <summary>
        /// IsLicenseGranted moves Unknown to Licensed or Pending, then ShowLicensePrompt moves
        /// Pending to Licensed or Declined; nothing here moves the state out of Licensed or
        /// Declined.
        /// </summary>
        private enum LicenseState { Unknown, Pending, Licensed, Declined } // Unknown = not yet determined, Pending = check in progress, Licensed / Declined = settled
        private LicenseState licenseState = LicenseState.Unknown;
        /// <summary>
        /// Polls for a visible Word window before the activation window is shown; created once,
        /// with components as its container.
        /// </summary>
        private Timer licensePromptTimer = null;
        /// <summary>
        /// Set when the activation window is answered; a licence granted by the quiet check leaves
        /// it at MinValue, so the 10-second wait in UpdateNoteTimer_Tick is already over in that
        /// case.
        /// </summary>
        private DateTime licenseAnsweredUtc = DateTime.MinValue;

        // "new version out there" check.
        private const string DownloadsUrl = "https://www.vendor.example/downloads/downloads.json";
        /// <summary>
        /// Volatile because the pool thread in StartVersionCheck writes it and UpdateNoteTimer_Tick
        /// reads it on the UI thread; it stays null when the site's version is equal or older.
        /// </summary>
        private volatile Version newerVersion = null;       // the one from the download index, when that one is higher
        /// <summary>
        /// Set in the worker's finally block, so the tick stops waiting whether the read succeeded,
        /// found nothing or threw.
        /// </summary>
        private volatile bool versionCheckDone = false;
        /// <summary>
        /// Ticks once a second from StartVersionCheck until the note is shown or there is nothing
        /// to show; ManualCheckTimer_Tick stops it too.
        /// </summary>
        private Timer updateNoteTimer = null;
        private DateTime briraLinUpUtc = DateTime.MinValue;   // when BriraLin's own window came up
        /// <summary>
        /// Kept so that an on-request answer can close it before showing its own note.
        /// </summary>
        private UpdateNotificationForm updateNote = null;   // the first check's note

        // the first check runs in the background, so it says nothing when there is nothing to say.
        // A check on request asks for the answer out loud.
        private bool manualCheckRunning = false;            // reentrancy guard — one answer at a time
        /// <summary>
        /// Written by the pool thread in CheckForUpdatesNow and polled by ManualCheckTimer_Tick,
        /// hence volatile; it is reset to false before each new request starts.
        /// </summary>
        private volatile bool manualCheckDone = false;
        private volatile Version manualCheckLatest = null;  // the site's version, or null if the read came apart
        /// <summary>
        /// Created on the first request, then reused with its 200 ms interval.
        /// </summary>
        private Timer manualCheckTimer = null;

        /// <summary>
        /// Builds the components first, then hooks Word window activation, process-wide exception
        /// logging and TLS 1.2, and last sets up the rebar manager and the saved theme when the
        /// process is a known Office host.
        /// </summary>
        public AddinModule()
        {
            // Enable visual styles for modern controls
            System.Windows.Forms.Application.EnableVisualStyles();
            // Must come before the two subscriptions below, since it creates wordAppEvents.
            InitializeComponent();

            // Re-show the task pane whenever a Word window is activated
            wordAppEvents.WindowActivate += new ADXHostWindow_EventHandler(wordAppEvents_WindowActivate);
            // Protected View begins as a protected-view window is activated and ends as a document window is activated
            // in its place; either way that Word window has the focus. The rebar manager tells the add-in and the pane.
            wordAppEvents.ProtectedViewWindowActivate += new ADXHostActiveObject_EventHandler(wordAppEvents_ProtectedViewWindowActivate);

            // Catch any unhandled exceptions for logging
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Ensure TLS1.2 is available for web services
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            // Lower-cased so the comparison below matches whatever casing the system reports, e.g.
            // WINWORD becomes winword.
            string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower();
            AppLogger.Info(string.Format("Add-in starting up — host process: {0}, PID: {1}",
                processName, System.Diagnostics.Process.GetCurrentProcess().Id));

            // Only these four host names get a rebar manager; in any other process the module
            // still loads, but rebarManager stays null and the saved theme is not read.
            if (processName == "excel" || processName == "winword" ||
                processName == "outlook" || processName == "powerpnt")
            {
                // OnCreateCustomUI and OnCreateClientPane are the callbacks that build the Word
                // UI; the key and mouse handlers attached here have empty bodies.
                rebarManager = new AppRebarManager();
                rebarManager.OnKeyDown += new OnKeyDown_Callback(rebarManager_OnKeyDown);
                rebarManager.OnKeyUp += new OnKeyUp_Callback(rebarManager_OnKeyUp);
                rebarManager.OnMouseMessage += new OnMouseMessage_Callback(rebarManager_OnMouseMessage);
                rebarManager.OnCreateClientPane += new OnCreateClientPane_Callback(rebarManager_OnCreateClientPane);
                rebarManager.OnCreateCustomUI += new OnCreateCustomUI_Callback(rebarManager_OnCreateCustomUI);
                rebarManager.OnProtectedViewStateChanged += new OnProtectedViewStateChanged_Callback(RebarManager_OnProtectedViewStateChanged);
                // A failed connect is only logged; startup goes on without that part.
                if (!rebarManager.ConnectKeyboard())
                {
                    AppLogger.Warn("RebarManager.ConnectKeyboard() returned false — keyboard hook not installed");
                }
                if (!rebarManager.ConnectThread())
                {
                    AppLogger.Warn("RebarManager.ConnectThread() returned false — message thread not connected");
                }

                // Reads the saved theme into activeTheme; this is the one place it is loaded.
                LoadGlobalSettings();
            }
            else
            {
                AppLogger.Info("Skipping rebar manager initialisation — unrecognised host process: " + processName);
            }
        }

        /// <summary>
        /// Attached to the whole AppDomain, so unhandled failures from any of its threads arrive
        /// here; it only logs, and the IsTerminating flag in the message tells whether the process
        /// is about to end.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Anything that is not an Exception is logged as the object itself
                Exception ex = e.ExceptionObject as Exception;
                string context = ex != null
                    ? string.Format("UNHANDLED EXCEPTION (IsTerminating={0})", e.IsTerminating)
                    : string.Format("UNHANDLED NON-EXCEPTION OBJECT (IsTerminating={0}): {1}",
                                    e.IsTerminating, e.ExceptionObject);
                AppLogger.Fatal(context, ex);
            }
            catch { /* never throw inside the unhandled-exception handler */ }
        }

        /// <summary>
        /// Creates the container on demand when none exists yet, so callers get a usable container
        /// either way.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        [System.Runtime.InteropServices.ComRegisterFunctionAttribute()]
        public static void AddinRegister(Type t)
        {
            // Called during COM registration with the module's type; the base class does the
            // registry work.
            ADXAddinModule.ADXRegister(t);
        }

        [System.Runtime.InteropServices.ComUnregisterFunctionAttribute()]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        #region Properties

        /// <summary>
        /// Hides the base property of the same name and casts to this type, so it is null when the
        /// current instance is some other module.
        /// </summary>
        public static new AddinModule CurrentInstance
        {
            get
            {
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        /// <summary>
        /// Null when the host application is not Word's _Application, since the cast uses as.
        /// </summary>
        public new Microsoft.Office.Interop.Word._Application WordApp
        {
            get
            {
                return HostApplication as Microsoft.Office.Interop.Word._Application;
            }
        }

        /// <summary>
        /// The top-level subkeys of HKEY_CLASSES_ROOT, captured at add-in startup,
        /// so the existence of a ProgID can be tested without throwing.
        /// </summary>
        public string[] ClassesRootSubkeys
        {
            get
            {
                return classesRootSubkeys;
            }
        }

        public string ActiveTheme
        {
            get
            {
                return activeTheme;
            }
        }

        internal AppRebarManager RebarManager
        {
            get
            {
                return rebarManager;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes Word re-query the ribbon callbacks; a no-op until AddinModule_OnRibbonLoaded has
        /// stored the ribbon.
        /// </summary>
        public void InvalidateRibbon()
        {
            if (defaultRibbon != null)
            {
                defaultRibbon.Invalidate();
            }
        }

        public ADXWordTaskPanesCollectionItem StylePaneItem
        {
            get
            {
                return adxWordTaskPanesCollectionItem2;
            }
        }

        /// <summary>
        /// Gives the module an owner window for ShowErrorDialog(this, ex): first a top-level window
        /// with class OpusApp titled exactly Word, else the main window of the first WINWORD
        /// process found, else zero.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                IntPtr hWnd = Win32.FindWindow("OpusApp", "Word");
                if (hWnd == IntPtr.Zero)
                {
                    // Fall back to the main window of the first Word process
                    System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("WINWORD");
                    if (processes.Length == 0)
                        return IntPtr.Zero;
                    hWnd = processes[0].MainWindowHandle;
                }
                return hWnd;
            }
        }

        /// <summary>
        /// Screen rectangle of the rebar hosting the given container, read with GetWindowRect;
        /// Rectangle.Empty when there is no rebar manager, the container's parent is not a
        /// RebarWindow, or the rebar has no handle yet.
        /// </summary>
        internal System.Drawing.Rectangle GetMainWindowRect(HostUIContainer uiContainer)
        {
            System.Drawing.Rectangle rect = System.Drawing.Rectangle.Empty;
            if (rebarManager != null)
            {
                AppRebar.RebarWindow rebarWindow = uiContainer.Parent as AppRebar.RebarWindow;
                if (rebarWindow != null)
                {
                    if (rebarWindow.Rebar.Handle != IntPtr.Zero)
                    {
                        Win32.RECT winRect;
                        Win32.GetWindowRect(rebarWindow.Rebar.Handle, out winRect);
                        rect = winRect.ToRectangle();
                    }
                }
            }
            return rect;
        }

        internal void ShowCustomUI()
        {
            if (rebarManager != null)
                rebarManager.ShowCustomUI();
        }

        internal void HideCustomUI()
        {
            if (rebarManager != null)
                rebarManager.HideCustomUI();
        }

        /// <summary>
        /// Answers the container's theme query without changing activeTheme: with themes {Default,
        /// Dark} and activeTheme Blue the container gets Default, and with an empty list it gets an
        /// empty string.
        /// </summary>
        internal void OnCustomThemeUpdate(HostUIContainer uiContainer, string[] themes)
        {
            // Verify that the active theme is in the provided list.
            // If not provide a "safe" theme name.
            string themeName = activeTheme;
            if (string.IsNullOrEmpty(themeName) || (Array.IndexOf(themes, activeTheme) < 0))
            {
                // Provide a "safe" theme name — the first available theme
                themeName = (themes.Length > 0) ? themes[0] : string.Empty;
            }

            uiContainer.OnThemeChanged(themeName);
        }

        /// <summary>
        /// An empty name is ignored. activeTheme is set before applying, so a failed apply still
        /// leaves the new name in place, and it is saved below regardless.
        /// </summary>
        internal void OnCustomThemeSelected(HostUIContainer uiContainer, string themeName)
        {
            if (string.IsNullOrEmpty(themeName))
                return;

            AppLogger.Info("AddinModule: switching theme '" + activeTheme + "' -> '" + themeName + "'");
            activeTheme = themeName;

            // The rebar manager applies the theme; without one the container reloads it in place
            try
            {
                if (rebarManager != null)
                    rebarManager.ApplyCustomTheme(themeName);
                else
                    uiContainer.OnThemeChanged(themeName);
            }
            catch (Exception ex)
            {
                AppLogger.Error("AddinModule: failed to apply theme '" + themeName + "'", ex);
            }

            SaveGlobalSettings();
        }

        /// <summary>
        /// Converts a length in the user's regional unit to pixels: centimetres when the region is
        /// metric, else inches, via Word's conversion to points (72 per inch) and
        /// HostUIContainer.DPI. E.g. metric, value 2.54 gives 72 points, and 72 / 72 * 96 = 96
        /// pixels at 96 DPI; the int cast truncates any fraction.
        /// </summary>
        internal int MeasurementToPixels(float value)
        {
            RegionInfo reg = new RegionInfo(CultureInfo.CurrentCulture.LCID);
            if (reg.IsMetric)
                return (int)((WordApp.CentimetersToPoints(value) / 72 * HostUIContainer.DPI));
            else
                return (int)((WordApp.InchesToPoints(value) / 72 * HostUIContainer.DPI));
        }

        /// <summary>
        /// Runs a Word command for a pane: finds the Word main window through the container's
        /// RebarWindow, focuses it, then either hands id and alias to AddinModule_OnSendMessage by
        /// WM_EXECUTE_RIBBON_COMMAND or, with sync set, executes the ids it knows directly. With no
        /// window the command is just logged; failures are logged and shown in an error dialog
        /// owned by Handle.
        /// </summary>
        internal void WordExecuteRibbonCommand(HostUIContainer sender, string id, string alias = null, bool sync = false, string executeCommand = null)
        {
            AppLogger.Debug(string.Format("WordExecuteRibbonCommand: id='{0}', alias='{1}', sync={2}, executeCommand='{3}'", id, alias, sync, executeCommand));
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                if (rebarManager != null && sender.Parent is AppRebar.RebarWindow)
                {
                    AppRebar.RebarWindow rebarWindow = sender.Parent as AppRebar.RebarWindow;
                    hWnd = rebarWindow.Rebar.HWndMainWindow;
                }
                if (hWnd != IntPtr.Zero)
                {
                    Win32.SetFocus(hWnd);

                    if (!sync)
                    {
                        // A non-empty executeCommand takes the alias's place; e.g. alias
                        // FontDialog with executeCommand empty sends FontDialog.
                        string aliasToExecute = string.IsNullOrEmpty(executeCommand) ? alias : executeCommand;
                        // Both strings are copied to COM task memory and AddinModule_OnSendMessage
                        // frees them after reading; a null alias goes as a zero pointer, which
                        // that handler reads as no alias, so it dispatches on id instead.
                        SendMessage(WM_EXECUTE_RIBBON_COMMAND, Marshal.StringToCoTaskMemUni(id), (aliasToExecute != null) ? Marshal.StringToCoTaskMemUni(aliasToExecute) : IntPtr.Zero);
                    }
                    else
                    {
                        // In the sync path only SelectTextWithSimilarFormatting is handled; any
                        // other id does nothing.
                        switch (id)
                        {
                            case "BriraLin.Word.SelectTextWithSimilarFormatting":
                                RibbonControlExecute("SelectTextWithSimilarFormatting");
                                break;
                        }
                    }
                }
                else
                {
                    AppLogger.Warn("WordExecuteRibbonCommand: no document window handle — command '" + id + "' not sent");
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("WordExecuteRibbonCommand failed for id='" + id + "'", ex);
                ShowErrorDialog(this, ex);
            }
        }

        /// <summary>
        /// Decides whether a pane command is enabled. An alias wins over the id: =true or =false
        /// gives that value directly, any other alias asks Word's ribbon for that control's enabled
        /// state. Without an alias the id maps to a Word control, and unknown ids, a missing window
        /// or a failure give false.
        /// </summary>
        internal bool IsWordRibbonCommandAvailable(HostUIContainer hcontainer, string id, string alias = null)
        {
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                if (rebarManager != null && hcontainer.Parent is AppRebar.RebarWindow)
                {
                    AppRebar.RebarWindow rebarWindow = hcontainer.Parent as AppRebar.RebarWindow;
                    hWnd = rebarWindow.Rebar.HWndMainWindow;
                }
                if (hWnd != IntPtr.Zero)
                {
                    if (!string.IsNullOrEmpty(alias))
                    {
                        // bool.Parse reads the text after the equals sign, case-insensitively;
                        // something like =yes throws, which the catch below logs and shows before
                        // returning false.
                        if (alias.StartsWith("="))
                            return bool.Parse(alias.Substring(1));
                        else
                            return GetRibbonControlEnabled(alias);
                    }
                    else
                    {
                        switch (id)
                        {
                            case "BriraLin.Word.PasteSpecial":
                                return GetRibbonControlEnabled("PasteSpecialDialog");
                            case "BriraLin.Word.Font":
                                return GetRibbonControlEnabled("FontDialog");
                            case "BriraLin.Word.Paragraph":
                                return GetRibbonControlEnabled("ParagraphDialog");
                            case "BriraLin.Word.Options":
                                return GetRibbonControlEnabled("ApplicationOptionsDialog");
                            case "BriraLin.Word.Gradient":
                                return GetRibbonControlEnabled("TextFillMoreGradientsDialog");
                            case "BriraLin.Word.BordersAndShading":
                                // Doesn't have a unique alias
                                return true;
                            case "BriraLin.Word.Find":
                                return GetRibbonControlEnabled("FindDialog");
                            case "BriraLin.Word.Replace":
                                return GetRibbonControlEnabled("ReplaceDialog");
                            case "BriraLin.Word.GoTo":
                                return GetRibbonControlEnabled("GoTo");
                            case "BriraLin.Word.UpgradeDocument":
                                // For this id visibility, not enablement, is what decides.
                                return GetRibbonControlVisible("UpgradeDocument");
                            case "BriraLin.Word.TextWrapping":
                                // Available when either wrapping control is enabled.
                                return (GetRibbonControlEnabled("TextWrappingTight") || GetRibbonControlEnabled("TextWrappingThrough"));
                            case "BriraLin.Word.IndentIncreaseWord":
                                return GetRibbonControlEnabled("IndentIncreaseWord");
                            case "BriraLin.Word.IndentDecreaseWord":
                                return GetRibbonControlEnabled("IndentDecreaseWord");
                            case "BriraLin.Word.SortDialog":
                                return GetRibbonControlEnabled("SortDialogClassic");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("IsWordRibbonCommandAvailable failed for id='" + id + "', alias='" + alias + "'", ex);
                ShowErrorDialog(this, ex);
            }
            return false;
        }

        /// <summary>
        /// Same lookup as IsWordRibbonCommandAvailable but for the pressed state, and with focus
        /// moved to Word first; without an alias or without a window the answer is false.
        /// </summary>
        internal bool IsWordRibbonCommandPressed(HostUIContainer hcontainer, string id, string alias)
        {
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                if (rebarManager != null && hcontainer.Parent is AppRebar.RebarWindow)
                {
                    AppRebar.RebarWindow rebarWindow = hcontainer.Parent as AppRebar.RebarWindow;
                    hWnd = rebarWindow.Rebar.HWndMainWindow;
                }
                if (hWnd != IntPtr.Zero)
                {
                    Win32.SetFocus(hWnd);

                    if (!string.IsNullOrEmpty(alias))
                    {
                        if (alias.StartsWith("="))
                            return bool.Parse(alias.Substring(1));
                        else
                            return GetRibbonControlPressed(alias);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("IsWordRibbonCommandPressed failed for id='" + id + "', alias='" + alias + "'", ex);
                ShowErrorDialog(this, ex);
            }
            return false;
        }

        /// <summary>
        /// Lists Word's recent files as name, CR LF, path strings, e.g. Report.docx in C:\Docs
        /// gives "Report.docx\r\nC:\Docs". Entries with an empty name or an https: path are
        /// skipped; on failure the list gathered so far is returned.
        /// </summary>
        internal List<string> WordGetPreviouslyOpenedFiles()
        {
            List<string> recentFiles = new List<string>();

            RecentFiles files = null;
            try
            {
                files = WordApp.RecentFiles;
                if (files.Count > 0)
                {
                    string record;
                    RecentFile file = null;
                    // Each RecentFile COM object is released in the finally block even when
                    // reading it throws, and the collection itself after the loop.
                    foreach (RecentFile tmpFile in files)
                    {
                        file = null;
                        try
                        {
                            file = tmpFile;
                            if ((file != null) && !string.IsNullOrEmpty(file.Name))
                            {
                                // Exclude cloud hosted documents
                                if (!file.Path.Contains("https:"))
                                {
                                    record = file.Name + "\r\n";
                                    record += file.Path;
                                    recentFiles.Add(record);
                                }
                            }
                        }
                        finally
                        {
                            if (file != null)
                                BriraLin.Common.ComObjects.Release(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("WordGetPreviouslyOpenedFiles: failed to enumerate recent files", ex);
            }
            finally
            {
                if (files != null)
                    BriraLin.Common.ComObjects.Release(files);
            }

            AppLogger.Debug(string.Format("WordGetPreviouslyOpenedFiles: returned {0} file(s)", recentFiles.Count));
            return recentFiles;
        }

        /// <summary>
        /// Opens the file with every other argument of Documents.Open left as Type.Missing, so
        /// Word's defaults apply; the returned Document is released at once, which leaves the
        /// document open in Word. Failures are logged, not shown.
        /// </summary>
        internal void WordOpenDocument(string filePath)
        {
            Document document = null;
            AppLogger.Info("Opening document: " + filePath);
            try
            {
                object fileLocation = filePath;
                object missing = System.Type.Missing;

                document = WordApp.Documents.Open(fileLocation, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing);
                AppLogger.Info("Document opened successfully: " + filePath);
            }
            catch (Exception ex)
            {
                AppLogger.Error("Failed to open document: " + filePath, ex);
            }
            finally
            {
                if (document != null)
                    BriraLin.Common.ComObjects.Release(document);
            }
        }

        /// <summary>
        /// True when the selection spans at least one character; a bare caret, a failure reading
        /// the range or a null selection give false. The selection object is released in the
        /// finally block, also after the return inside try.
        /// </summary>
        internal bool HasSelectedObject
        {
            get
            {
                Selection wordSelection = WordApp.Selection;
                if (wordSelection != null)
                {
                    try
                    {
                        // If the start and end are the same then nothing is selected,
                        // only a cursor is placed.
                        return (wordSelection.Start != wordSelection.End);
                    }
                    catch (Exception ex)
                    {
                        // Logged and treated as "nothing selected" rather than failing the command
                        AppLogger.Warn("HasSelectedObject: could not read selection range", ex);
                    }
                    finally
                    {
                        BriraLin.Common.ComObjects.Release(wordSelection);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Starts a 500 ms timer that keeps trying to collapse the ribbon; a call after the timer
        /// exists does nothing, even once that timer has stopped.
        /// </summary>
        private void MinimizeRibbonAsync()
        {
            if(ribbonHideTimer == null)
            {
                ribbonHideTimer = new Timer();
                ribbonHideTimer.Interval = 500;
                ribbonHideTimer.Tick += new EventHandler(RibbonHideTimer_Tick);
                ribbonHideTimer.Start();
            }
        }

        private void RibbonHideTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first and restarted only if the ribbon is not yet minimised;
            // when it already is, the timer stays off and ribbonVisible is left as it was.
            ribbonHideTimer.Enabled = false;
            if (!GetRibbonControlPressed("MinimizeRibbon"))
            {
                ribbonHideTimer.Enabled = true;
                // On success the flag is cleared and the timer stopped for good; on failure it
                // keeps running and tries again in 500 ms.
                if(RibbonControlExecute("MinimizeRibbon"))
                {
                    ribbonVisible = false;
                    ribbonHideTimer.Enabled = false;
                }
            }
        }

        #endregion

        #region rebarManager Event Handlers

        /// <summary>
        /// Builds the HostUIContainer for a new rebar: hooks its theme, activation,
        /// command-creation, focus and notify events, loads commands, menu and resources, then
        /// registers the tagged task panes. pane stays unchanged when anything throws; the error is
        /// logged and shown.
        /// </summary>
        private void rebarManager_OnCreateClientPane(AppRebar rebar, ref HostUIContainer pane)
        {
            // CodeBase is a file: URI; its local path names the folder the UI files are in.
            currentDirPath = System.IO.Path.GetDirectoryName(new Uri(this.GetType().Assembly.CodeBase).LocalPath);
            AppLogger.Info("Creating client pane — UI directory: " + currentDirPath);
            try
            {
                HostUIContainer uiContainer = new HostUIContainer(
                    currentDirPath,
                    new string[] { "BriraLinApp.xsd", "ExcelUI.xsd", "OutlookUI.xsd", "PowerPointUI.xsd", "WordUI.xsd", "BriraLin.xsd" },
                    rebar);
                uiContainer.OnThemeUpdate += new ThemeUpdate_Callback(OnCustomThemeUpdate);
                uiContainer.OnThemeSelected += new ThemeSelected_Callback(OnCustomThemeSelected);

                uiContainer.OnActivate += new EventHandler(uiContainer_OnCustomUIActivate);
                uiContainer.OnDeactivate += new EventHandler(uiContainer_OnCustomUIDeactivate);
                uiContainer.OnBeforeActivate += new EventHandler(uiContainer_OnBeforeActivate);
                uiContainer.OnCreateHostCommands += new CreateHostCommands_Callback(UiContainer_OnCreateHostCommands);
                uiContainer.HostDocumentFocusRequested += new EventHandler(UiContainer_HostDocumentFocusRequested);
                uiContainer.OnNotifyModule += new NotifyModule_Callback(UiContainer_OnNotifyModule);

                uiContainer.Dock = DockStyle.Fill;

                // The handlers are attached before these calls, so events the container raises
                // while loading reach the module.
                uiContainer.InitCommands();
                uiContainer.CreateMenu();

                uiContainer.LoadResources();

                // Add references to the tagged task panes
                // to the TaskPanes dictionary of the container
                foreach (ADXWordTaskPanesCollectionItem item in taskPanesManager.Items)
                {
                    // Only tagged items go in, keyed by Tag, e.g. BriraLin.Word.SortTextPane; the
                    // untagged menu pane item is left out, and a repeated tag would overwrite the
                    // earlier entry.
                    if (!string.IsNullOrEmpty(item.Tag))
                    {
                        uiContainer.TaskPanes[item.Tag] = item;
                    }
                }

                // Handed back only after setup succeeds, so the manager receives either a finished
                // container or none.
                pane = uiContainer;
                AppLogger.Info("Client pane created successfully");
            }
            catch (Exception ex)
            {
                AppLogger.Error("Failed to create client pane", ex);
                ShowErrorDialog(this, ex);
            }
        }

        /// <summary>
        /// The event name is ignored; any notification from the container sends focus back to the
        /// active Word document, the same as HostDocumentFocusRequested.
        /// </summary>
        private void UiContainer_OnNotifyModule(object sender, string eventName)
        {
            HostUIContainer uiContainer = sender as HostUIContainer;
            WordExecuteRibbonCommand(uiContainer, "BriraLin.Word.ActivateDocument", null);
        }

        private void UiContainer_HostDocumentFocusRequested(object sender, EventArgs e)
        {
            HostUIContainer uiContainer = sender as HostUIContainer;
            WordExecuteRibbonCommand(uiContainer, "BriraLin.Word.ActivateDocument", null);
        }

        /// <summary>
        /// Creates the rebar for a Word main window when the licence state is Licensed; for Excel,
        /// Outlook, PowerPoint or other hosts, or without a licence, rebar stays null.
        /// </summary>
        private void rebarManager_OnCreateCustomUI(AppRebarManager sender, IntPtr hwndMainWnd, out AppRebar rebar)
        {
            rebar = null;
            AppLogger.Info(string.Format("Creating custom UI — host: {0}, licenseExpired: {1}", HostType, licenseExpired));

            if (licenseExpired == false)
            {
                switch (HostType)
                {
                    case ADXOfficeHostApp.ohaExcel:
                        AppLogger.Debug("Excel rebar skipped (disabled)");
                        break;
                    case ADXOfficeHostApp.ohaOutlook:
                        AppLogger.Debug("Outlook rebar skipped (disabled)");
                        break;
                    case ADXOfficeHostApp.ohaPowerPoint:
                        AppLogger.Debug("PowerPoint rebar skipped (disabled)");
                        break;
                    case ADXOfficeHostApp.ohaWord:
                        AppLogger.Info("Creating WordRebar");
                        rebar = new WordRebar(sender, this, hwndMainWnd);
                        AppLogger.Info("WordRebar created successfully");
                        break;
                    default:
                        AppLogger.Warn(string.Format("Unrecognised host type: {0} — no rebar created", HostType));
                        break;
                }
            }
            else
            {
                AppLogger.Warn("License expired — custom UI not created");
            }
        }

        /// <summary>
        /// Protected View toggled: passed on to the pane of this module's rebar when the
        /// window handle matches.
        /// </summary>
        private void RebarManager_OnProtectedViewStateChanged(AppRebarManager sender, IntPtr mainHwnd, bool enabled)
        {
            AppLogger.Info(string.Format("Protected view state changed — enabled: {0}", enabled));
            AppRebarManager mgr = AppRebarManager.Instance;
            if (mgr != null)
            {
                try
                {
                    AppRebar rebar = mgr.GetRebarByModule(this);
                    if (rebar != null && mainHwnd != IntPtr.Zero)
                    {
                        if (rebar.Handle == mainHwnd)
                        {
                            rebar.Pane.OnProtectedViewStateChanged(enabled);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Error("RebarManager_OnProtectedViewStateChanged failed", ex);
                    ShowErrorDialog(this, ex);
                }
            }
        }

        #endregion

        #region uiContainer Event Handlers

        /// <summary>
        /// Names the XML UI files and fills the container's command table for Word; for any other
        /// host both names stay null.
        /// </summary>
        private void UiContainer_OnCreateHostCommands(
            HostUIContainer container,
            out string xmlUIFileName, out string xmlCustomUIFileName)
        {
            xmlUIFileName = null;
            xmlCustomUIFileName = null;

            switch (HostType)
            {
                case ADXOfficeHostApp.ohaWord:
                    xmlUIFileName = "wdUI.xml";
                    xmlCustomUIFileName = "wdCustomUI.xml";
                    BriraLin.AppContainer.Commands.Word.WordCommands.Init(container.Commands);
                    break;
            }
        }

        private void uiContainer_OnBeforeActivate(object sender, EventArgs e)
        {
        }

        private void uiContainer_OnCustomUIActivate(object sender, EventArgs e)
        {
        }

        private void uiContainer_OnCustomUIDeactivate(object sender, EventArgs e)
        {
        }

        #endregion

        #region rebarManager key handlers

        private void rebarManager_OnKeyDown(AppRebar rebar, int keyCode, Keys modifiers, bool stillPressed, ref bool handled)
        {
        }

        private void rebarManager_OnKeyUp(AppRebar rebar, int key, Keys modifiers, ref bool handled)
        {
        }

        private void rebarManager_OnMouseMessage(AppRebar rebar, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the theme from the user's registry; a missing key or value leaves activeTheme
        /// empty, and a failure is logged and ignored.
        /// </summary>
        private void LoadGlobalSettings()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BriraLinWordAddIn", false))
                {
                    // If the key does not exist, the defaults are used
                    if (key != null)
                    {
                        activeTheme = (string)key.GetValue("Theme", string.Empty);
                        // migrate saved settings that still reference the old theme name
                        if (activeTheme == "Red")
                            activeTheme = "Default";
                        AppLogger.Info("Global settings loaded — activeTheme='" + activeTheme + "'");
                    }
                    else
                    {
                        AppLogger.Debug("Registry key not found: Software\\BriraLinWordAddIn — using defaults");
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("LoadGlobalSettings failed", ex);
            }
        }

        /// <summary>
        /// Writes activeTheme to the same key LoadGlobalSettings reads, creating the key when
        /// needed; called after a theme switch and at AddinFinalize.
        /// </summary>
        private void SaveGlobalSettings()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\BriraLinWordAddIn"))
                {
                    if (key != null)
                    {
                        key.SetValue("Theme", activeTheme);
                        AppLogger.Info("Global settings saved — activeTheme='" + activeTheme + "'");
                    }
                    else
                    {
                        AppLogger.Warn("SaveGlobalSettings: registry key not found — settings not persisted");
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("SaveGlobalSettings failed", ex);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Saves the theme and disposes the rebar manager; nulling the field makes the later null
        /// checks skip it.
        /// </summary>
        private void AddinModule_AddinFinalize(object sender, EventArgs e)
        {
            AppLogger.Info("Add-in finalizing — saving settings and disposing resources");
            SaveGlobalSettings();
            if (rebarManager != null)
            {
                rebarManager.Dispose();
                rebarManager = null;
            }
        }

        private void adxRibbonButton1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            MessageBox.Show("1");
        }

        /// <summary>
        /// Receives the module's own messages. For WM_EXECUTE_RIBBON_COMMAND it reads id and alias
        /// and frees their memory; an alias starting with % is sent as keystrokes (in SendKeys %
        /// stands for Alt), another alias is run as a ribbon control, and with no alias the id
        /// picks a Word control, a COM dialog or window activation. The other two messages refresh
        /// the active container. Nothing happens while AppRebarManager.Instance is null.
        /// </summary>
        private void AddinModule_OnSendMessage(object sender, ADXSendMessageEventArgs e)
        {
            bool handled = false;
            if (BriraLin.AppContainer.AppRebarManager.Instance == null) 
                return;

            if (!handled)
            {
                if (e.Message == WM_EXECUTE_RIBBON_COMMAND)
                {
                    string alias = string.Empty;
                    string id = string.Empty;
                    if (e.WParam != IntPtr.Zero)
                    {
                        // Read and then freed here, since WordExecuteRibbonCommand allocated it
                        // and left its ownership to this handler.
                        id = Marshal.PtrToStringUni(e.WParam);
                        Marshal.FreeCoTaskMem(e.WParam);
                    }
                    if (e.LParam != IntPtr.Zero)
                    {
                        alias = Marshal.PtrToStringUni(e.LParam);
                        Marshal.FreeCoTaskMem(e.LParam);
                    }

                    if (!string.IsNullOrEmpty(alias))
                    {
                        if (alias.StartsWith("%"))
                        {
                            SendKeys.Send(alias);
                        }
                        else
                        {
                            RibbonControlExecute(alias);
                        }
                    }
                    else
                    {
                        switch (id)
                        {
                            case "BriraLin.Word.Options":
                                // Not avaialble as a ribbon alias - try COM Dialogs first, fall back to key alias
                                try
                                {
                                    // Word's Options dialog through the Dialogs collection; if
                                    // that throws, the key sequence is sent instead.
                                    Microsoft.Office.Interop.Word.Dialog dialog = WordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogToolsOptions];
                                    dialog.Show(System.Reflection.Missing.Value);
                                }
                                catch (Exception comEx)
                                {
                                    AppLogger.Warn("Failed to open Word Options dialog via COM — falling back to key alias", comEx);
                                    SendKeys.Send("%(ft)");
                                }
                                break;
                            case "BriraLin.Word.TextFillMoreGradientsDialog":
                                RibbonControlExecute("TextFillMoreGradientsDialog");
                                break;
                            case "BriraLin.Word.SelectTextWithSimilarFormatting":
                                RibbonControlExecute("SelectTextWithSimilarFormatting");
                                break;
                            case "BriraLin.Word.ModifyStyle":
                                RibbonControlExecute("StylesModifyStyle");
                                break;
                            case "ExecuteMyCommand":
                                // Runs the add-in's own ribbon button by its Id, the one defined
                                // in InitializeComponent on a tab whose Visible is false.
                                RibbonControlExecute("adxRibbonButton_0e4c756d46884c8baed214caac02d5ec");
                                break;
                            case "BriraLin.Word.ActivateDocument":
                                try
                                {
                                    Window wdWindow = WordApp.ActiveWindow;
                                    try
                                    {
                                        wdWindow.SetFocus();
                                        wdWindow.Activate();
                                    }
                                    finally
                                    {
                                        // Released even when SetFocus or Activate throws.
                                        if (wdWindow != null)
                                            BriraLin.Common.ComObjects.Release(wdWindow);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppLogger.Warn("Suppressed exception", ex);
                                }
                                break;
                            case "BriraLin.Word.DefineNewBullet":
                                RibbonControlExecute("BulletDefineNew");
                                break;
                            case "BriraLin.Word.DefineNewNumberFormat":
                                RibbonControlExecute("DefineNewNumberFormat");
                                break;
                            case "BriraLin.Word.DefineNewMultilevelList":
                                RibbonControlExecute("ListDefineNew");
                                break;
                            case "BriraLin.Word.DefineNewListStyle":
                                RibbonControlExecute("ListDefineNewStyle");
                                break;
                            case "BriraLin.Word.StopHighlighting":
                                RibbonControlExecute("HighlightingStop");
                                break;
                        }
                    }
                }
                else if (e.Message == WM_SELECTION_CHANGE_COMMAND)
                {
                    // The active container is read when the message arrives, so the refresh goes
                    // to whichever pane is active then.
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        // A null host object is passed, since this message carries none.
                        hostContainer.OnWindowSelectionChange(sender, null);
                    }
                }
                else if (e.Message == WM_DOCUMENT_CHANGE_COMMAND)
                {
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        hostContainer.OnDocumentUpdated(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the rebar manager restyle after Office's colour scheme changes.
        /// </summary>
        private void AddinModule_OfficeColorSchemeChanged(object sender, OfficeColorScheme theme)
        {
            if (rebarManager != null)
            {
                rebarManager.OnColorSchemeChanged();
            }
        }

        /// <summary>
        /// Cancels task-pane creation while the licence is not granted; the first call also runs
        /// the quiet check and, if that fails, starts the prompt.
        /// </summary>
        private void taskPanesManager_ADXBeforeTaskPaneInstanceCreate(object sender, ADXBeforeTaskPaneInstanceCreateEventArgs e)
        {
            e.Cancel = !IsLicenseGranted();
        }

        /// <summary>
        /// Forwards Word's selection change, with its host object, to the active container.
        /// </summary>
        private void wordAppEvents_WindowSelectionChange(object sender, object hostObj)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    hostContainer.OnWindowSelectionChange(sender, hostObj);
                }
            }
        }

        /// <summary>
        /// Forwards a command-bar update to the active container.
        /// </summary>
        private void wordAppEvents_CommandBarsUpdate(object sender, EventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    hostContainer.OnCommandBarsUpdate(sender, e);
                }
            }
        }

        /// <summary>
        /// When Word's AlignLeft is used and the ribbon is not minimised, a selection-change
        /// message is sent, which AddinModule_OnSendMessage turns into OnWindowSelectionChange on
        /// the active container. The next three handlers do the same for the other alignments.
        /// </summary>
        private void alignLeftButton_OnAction(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e)
        {
            if(!GetRibbonControlPressed("MinimizeRibbon"))
            {
                if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
                {
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        SendMessage(WM_SELECTION_CHANGE_COMMAND, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }

        private void alignCenterButton_OnAction(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e)
        {
            if (!GetRibbonControlPressed("MinimizeRibbon"))
            {
                if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
                {
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        SendMessage(WM_SELECTION_CHANGE_COMMAND, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }

        private void alignRightButton_OnAction(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e)
        {
            if (!GetRibbonControlPressed("MinimizeRibbon"))
            {
                if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
                {
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        SendMessage(WM_SELECTION_CHANGE_COMMAND, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }

        private void alignJustifyButton_OnAction(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e)
        {
            if (!GetRibbonControlPressed("MinimizeRibbon"))
            {
                if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
                {
                    HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                    if (hostContainer != null)
                    {
                        SendMessage(WM_SELECTION_CHANGE_COMMAND, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// Paragraph marks send the document-change message instead, so the container gets
        /// OnDocumentUpdated; the minimised-ribbon test is not applied here.
        /// </summary>
        private void paragraphMarksButton_OnAction(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    SendMessage(WM_DOCUMENT_CHANGE_COMMAND, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Snapshots the HKCR key names and then starts the background version check.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            AppLogger.Info("Add-in startup complete");

            // Capture the list of HKCR subkeys at startup, so that the registration of a
            // class can be tested later without throwing.
            try
            {
                using (RegistryKey hkcr = Registry.ClassesRoot)
                {
                    if (hkcr != null)
                    {
                        // GetSubKeyNames on HKCR lists its top-level key names, so this array can
                        // be large.
                        classesRootSubkeys = Registry.ClassesRoot.GetSubKeyNames();
                        AppLogger.Debug(string.Format("ClassesRoot subkeys loaded: {0} entries", classesRootSubkeys?.Length ?? 0));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("AddinStartupComplete: failed to read HKCR subkeys", ex);
            }

            StartVersionCheck();
        }

        // Asks the download site once whether a newer BriraLin is out, on a background thread, so
        // that a slow network never holds up Word.
        private void StartVersionCheck()
        {
            try
            {
                // Computed here on the UI thread and captured by the worker below for the
                // comparison.
                Version current = CurrentVersion();

                // a tick is all the check itself costs — but see UpdateNoteTimer_Tick, which waits
                // for the licence answer, and for BriraLin's own window to be up, before showing a thing
                updateNoteTimer = new Timer();
                updateNoteTimer.Interval = 1000;
                updateNoteTimer.Tick += new EventHandler(UpdateNoteTimer_Tick);
                updateNoteTimer.Start();

                // The worker sets only newerVersion and versionCheckDone on the module; the
                // UI-thread tick polls them.
                System.Threading.ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        Version latest = ReadLatestVersion();
                        if (latest != null)
                        {
                            AppLogger.Info(string.Format("Version check: the site has {0}, this is {1}", latest, current));
                            // Only a strictly higher version is kept: site 2.6.0 against 2.5.3
                            // sets newerVersion, while 2.5.3 against 2.5.3 leaves it null.
                            if (latest.CompareTo(current) > 0) newerVersion = latest;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Version check failed", ex);
                    }
                    finally
                    {
                        versionCheckDone = true;
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Version check could not start", ex);
            }
        }

        // The assembly's own version as major.minor.build; a missing build counts as zero.
        private static Version CurrentVersion()
        {
            Version v = typeof(AddinModule).Assembly.GetName().Version;
            return new Version(v.Major, v.Minor, Math.Max(0, v.Build));
        }

        // The "word" entry's version in downloads.json, or null when it cannot be read.
        private static Version ReadLatestVersion()
        {
            // Downloads the index synchronously and is called from pool threads; any failure,
            // network or JSON, comes back as null.
            try
            {
                // BRIRALIN_DOWNLOADS_URL, when set, names another index (a server on this
                // machine for runs and tests); otherwise the built-in address is used.
                string url = Environment.GetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.IsNullOrEmpty(url) ? DownloadsUrl : url);
                // 15 seconds for the response and 15 for reading the body, so a stalled server
                // ends the worker with a timeout.
                request.Timeout = 15000;
                request.ReadWriteTimeout = 15000;
                string json;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    json = reader.ReadToEnd();
                // Expects an object such as {"word": {"version": "2.6.0"}}; a missing word entry
                // gives null through the ?. operator instead of an exception.
                JToken token = JObject.Parse(json)["word"]?["version"];
                // Version.TryParse needs at least major and minor, so 2 or v2.6 is rejected and
                // logged.
                if (token == null || !Version.TryParse(token.ToString().Trim(), out Version latest))
                {
                    AppLogger.Warn("Version check: no valid \"word\" \"version\" in downloads.json ('" + token + "')");
                    return null;
                }
                return new Version(latest.Major, latest.Minor, Math.Max(0, latest.Build));
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Version check: could not read downloads.json", ex);
                return null;
            }
        }

        // Waits for the check itself, then for the licence answer, then shows the note over the
        // host window once BriraLin's own window is up. Every "not yet" below lets the tick come again.
        private void UpdateNoteTimer_Tick(object sender, EventArgs e)
        {
            if (!versionCheckDone) return;                  // the check hasn't answered yet — next tick
            if (newerVersion == null) { updateNoteTimer.Stop(); return; }   // up to date or unreadable — a note would be wrong either way
            if (licenseState == LicenseState.Declined)
            {
                updateNoteTimer.Stop();
                AppLogger.Info("Version check: BriraLin declined - no update note");
                return;
            }
            if (licenseState != LicenseState.Licensed) return;              // the licence prompt isn't answered yet — next tick
            if ((DateTime.UtcNow - licenseAnsweredUtc).TotalSeconds < 10) return;  // let that window settle first
            // Searched again on each tick, so the note goes over whichever visible Word window is
            // found once everything is ready.
            IntPtr hWnd = FindVisibleWordWindow();
            if (hWnd == IntPtr.Zero) return;                // no ordinary document window — hang on
            // The rebar for that window, looked up by its handle.
            AppRebar rebar = rebarManager != null ? rebarManager[(long)hWnd] : null;
            if (rebar == null || !rebar.IsUIInstalled || rebar.Pane == null)
            {
                briraLinUpUtc = DateTime.MinValue;                            // still coming up
                return;
            }
            // Worked case: licence answered at 0 s, pane up at 12 s, so briraLinUpUtc is 12 s and
            // the note shows on the first tick at or after 15 s.
            if (briraLinUpUtc == DateTime.MinValue) briraLinUpUtc = DateTime.UtcNow;
            if ((DateTime.UtcNow - briraLinUpUtc).TotalSeconds < 3) return;   // give it time to settle
            // Stopped before the form is built, so a failure to show is logged once and not
            // retried.
            updateNoteTimer.Stop();
            try
            {
                // The DPI-awareness context is held for the using block, which covers creating and
                // showing the form.
                using (DpiAwarenessContext.Activate())
                {
                    // Kept in updateNote so ManualCheckTimer_Tick can close it.
                    updateNote = new UpdateNotificationForm(hWnd, newerVersion, CurrentVersion());
                    updateNote.ShowOver();
                }
                AppLogger.Info(string.Format("Version check: update note shown for {0}", newerVersion));
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Version check: could not show the update note", ex);
            }
        }

        /// <summary>
        /// The version check on request: asks the site again, whatever the first check already
        /// said — off the UI thread, and then shows the answer over a Word window. The first
        /// check's note steps aside for this answer.
        /// </summary>
        public void CheckForUpdatesNow()
        {
            if (manualCheckRunning) return;     // one answer at a time
            try
            {
                // Set before the worker is queued, so a second call meanwhile returns at once;
                // cleared in ManualCheckTimer_Tick's finally or when starting fails.
                manualCheckRunning = true;
                // Both reset so the tick cannot pick up the previous request's answer.
                manualCheckDone = false;
                manualCheckLatest = null;

                // a tick is all the waiting costs — see ManualCheckTimer_Tick, which holds the reply
                // until the check has answered
                if (manualCheckTimer == null)
                {
                    manualCheckTimer = new Timer();
                    manualCheckTimer.Interval = 200;
                    manualCheckTimer.Tick += new EventHandler(ManualCheckTimer_Tick);
                }
                // Started again on each request; the timer stopped by an earlier request is
                // reused.
                manualCheckTimer.Start();

                // The worker writes manualCheckLatest before the volatile manualCheckDone, so once
                // the tick sees done the answer is already in place.
                System.Threading.ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        // Null here means the site could not be read, which the tick reports as a
                        // failed check.
                        manualCheckLatest = ReadLatestVersion();
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Version check (Tools) failed", ex);
                    }
                    finally
                    {
                        manualCheckDone = true;
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Version check (Tools) could not start", ex);
                manualCheckRunning = false;
            }
        }

        /// <summary>
        /// Turns the on-request answer into a modal note over a Word window: newer version, up to
        /// date, or check failed.
        /// </summary>
        private void ManualCheckTimer_Tick(object sender, EventArgs e)
        {
            if (!manualCheckDone) return;       // the check hasn't answered yet — next tick
            // Stopped before the modal note, so no further tick runs while the note is open.
            manualCheckTimer.Stop();
            try
            {
                Version current = CurrentVersion();
                Version latest = manualCheckLatest;
                // E.g. site 2.6.0 against 2.5.3 gives NewVersion, 2.5.3 or 2.4.0 against 2.5.3
                // gives UpToDate, and a null read gives CheckFailed.
                UpdateNoteKind kind = latest == null
                    ? UpdateNoteKind.CheckFailed
                    : (latest.CompareTo(current) > 0 ? UpdateNoteKind.NewVersion : UpdateNoteKind.UpToDate);
                AppLogger.Info(string.Format("Version check (Tools): {0} - the site has {1}, this is {2}",
                    kind, latest != null ? latest.ToString() : "nothing readable", current));
                // Looked up when the answer is ready, not when the request was made.
                IntPtr hWnd = FindVisibleWordWindow();
                if (hWnd == IntPtr.Zero) return; // minimised or off-screen — nowhere reachable to put the note; the Info line above is the trail

                // the first check's note steps aside for this answer
                if (updateNoteTimer != null) updateNoteTimer.Stop();
                // Closes the background note if it is still open, so the two answers are not on
                // screen together.
                if (updateNote != null && !updateNote.IsDisposed) updateNote.Close();
                updateNote = null;

                // The note is modal and disposed when the using block ends.
                using (DpiAwarenessContext.Activate())
                using (UpdateNotificationForm note = new UpdateNotificationForm(hWnd, kind, latest, current))
                {
                    note.ShowModal();
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Version check (Tools): could not show the answer", ex);
            }
            finally
            {
                // Cleared on every exit, including the early return and a failure, so the next
                // request can start.
                manualCheckRunning = false;
            }
        }

        private void AddinModule_OnKeyDown(object sender, ADXKeyDownEventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer activeHostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (activeHostContainer != null)
                {
                    if (char.IsLetterOrDigit((char)e.VirtualKey))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Before a save or a print the active container hears OnDocumentCompleted with true;
        /// before a close, in the handler further below, with false.
        /// </summary>
        private void wordAppEvents_DocumentBeforeSave(object sender, ADXHostBeforeSaveEventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    hostContainer.OnDocumentCompleted(sender, true);
                }
            }
        }

        private void wordAppEvents_DocumentBeforePrint(object sender, ADXHostBeforeActionEventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    hostContainer.OnDocumentCompleted(sender, true);
                }
            }
        }

        private void wordAppEvents_DocumentBeforeClose(object sender, ADXHostBeforeActionEventArgs e)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    hostContainer.OnDocumentCompleted(sender, false);
                }
            }
        }

        private void AddinModule_OnRibbonLoaded(object sender, IRibbonUI ribbon)
        {
            defaultRibbon = ribbon;
        }

        /// <summary>
        /// Backstage hide and show reach the active container as false and true, with Word's
        /// context object.
        /// </summary>
        private void backstageView_OnHide(object sender, object context)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    rebarManager.ActiveContainer.OnBackstageStateChanged(false, context);
                }
            }
        }

        private void backstageView_OnShow(object sender, object context)
        {
            if ((BriraLin.AppContainer.AppRebarManager.Instance != null))
            {
                HostUIContainer hostContainer = BriraLin.AppContainer.AppRebarManager.Instance.ActiveContainer;
                if (hostContainer != null)
                {
                    rebarManager.ActiveContainer.OnBackstageStateChanged(true, context);
                }
            }
        }

        private void wordAppEvents_DocumentOpen(object sender, object hostObj)
        {
        }

        private void wordAppEvents_NewDocument(object sender, object hostObj)
        {
        }

        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
        }

        private void LicenseTimer_Tick(object sender, EventArgs e)
        {
            licenseTimer.Stop();
        }

        private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
        {
        }

        /// <summary>
        /// A window of an application on the machine.
        /// </summary>
        private sealed class OwnerWindow : IWin32Window
        {
            /// <summary>
            /// Wraps a raw window handle so WinForms can use a Word window as the owner of
            /// ActivateForm.
            /// </summary>
            private readonly IntPtr handle;
            public OwnerWindow(IntPtr handle) { this.handle = handle; }
            public IntPtr Handle { get { return handle; } }
        }

        /// <summary>
        /// Whether this is a licensed machine. A quiet check answers first; when it says no,
        /// the activation window is shown as soon as a Word window is up, and the panes stay
        /// down until it has been answered.
        /// </summary>
        private bool IsLicenseGranted()
        {
            // Only the first call with state Unknown runs the quiet check; later calls read the
            // pending or settled state, so the prompt is not started twice.
            if (licenseState == LicenseState.Unknown)
            {
                bool licenced = false;
                try
                {
                    // The License object is disposed right after IsValid is read; an exception
                    // counts as not licensed.
                    using (License license = new License())
                    {
                        licenced = license.IsValid;
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Error("License: the quiet check failed", ex);
                }
                AppLogger.Info(string.Format("License: quiet check - valid: {0}", licenced));
                if (licenced)
                {
                    licenseState = LicenseState.Licensed;
                }
                else
                {
                    // Pending keeps panes cancelled until the prompt is answered.
                    licenseState = LicenseState.Pending;
                    StartLicensePrompt();
                }
            }
            // Pending and Declined both answer false, so the before-create gate cancels the pane.
            return licenseState == LicenseState.Licensed;
        }

        /// <summary>
        /// The timer is created once, among the module's components, so that disposing the module
        /// stops it. A restart reuses it with the same 300 ms interval.
        /// </summary>
        private void StartLicensePrompt()
        {
            if (licensePromptTimer == null)
            {
                licensePromptTimer = new Timer(components);
                licensePromptTimer.Interval = 300;
                licensePromptTimer.Tick += new EventHandler(LicensePromptTimer_Tick);
            }
            licensePromptTimer.Start();
        }

        /// <summary>
        /// Waits for a visible Word window to own the activation window.
        /// </summary>
        private void LicensePromptTimer_Tick(object sender, EventArgs e)
        {
            // Retries every 300 ms while no visible OpusApp window is found on this thread.
            IntPtr hWnd = FindVisibleWordWindow();
            if (hWnd == IntPtr.Zero)
                return;
            // Stopped before the prompt so the modal window is not opened a second time by the
            // next tick.
            licensePromptTimer.Stop();
            ShowLicensePrompt(hWnd);
        }

        /// <summary>
        /// Shows the activation window over the given Word window and settles the licence
        /// state on its answer.
        /// </summary>
        private void ShowLicensePrompt(IntPtr wordWindow)
        {
            AppLogger.Info("License: showing the activation window");
            bool licenced = false;
            try
            {
                using (DpiAwarenessContext.Activate())
                using (ActivateForm login = new ActivateForm(new OwnerWindow(wordWindow)))
                {
                    // Only OK counts as licensed; cancelling, closing or an exception leaves
                    // licenced false and the state becomes Declined.
                    licenced = (login.DisplayLicense() == DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("License: the activation window failed", ex);
            }
            licenseState = licenced ? LicenseState.Licensed : LicenseState.Declined;
            // Recorded for the 10-second wait in UpdateNoteTimer_Tick.
            licenseAnsweredUtc = DateTime.UtcNow;
            AppLogger.Info(string.Format("License: {0}", licenseState));
            if (licenced)
                ShowBriraLin();
            else
                ShutDownBriraLin();
        }

        private void ShowBriraLin()
        {
            try
            {
                // Shows the menu pane now that the gate is open, without waiting for the next
                // window activation.
                adxWordTaskPanesCollectionItem1.ShowTaskPane();
            }
            catch (Exception ex)
            {
                AppLogger.Error("License: could not show BriraLin after activation", ex);
            }
        }

        /// <summary>
        /// Disables every pane item, so no BriraLin pane is shown again in this session.
        /// </summary>
        private void ShutDownBriraLin()
        {
            // Disabling the items keeps panes down for the session, on top of the before-create
            // gate cancelling them.
            foreach (ADXWordTaskPanesCollectionItem item in taskPanesManager.Items)
            {
                item.Enabled = false;
            }
        }

        /// <summary>
        /// Recovery: a Word window was activated; if we're licensed but the panel isn't up in
        /// this window, show it now.
        /// Before that the rebar manager is told of the window (OnHostWindowActivated, not in
        /// Protected View).
        /// </summary>
        private void wordAppEvents_WindowActivate(object sender, object hostObj, object window)
        {
            // Runs before the licence check, so the rebar manager hears of window activation
            // whatever the licence state; the Window's Hwnd is turned into an IntPtr.
            if (rebarManager != null && window is Window) rebarManager.OnHostWindowActivated((IntPtr)((Window)window).Hwnd, false);
            if (licenseState != LicenseState.Licensed) return;   // not licensed (yet) — don't show
            try
            {
                // Shown only when this window has no menu pane instance yet, so re-activating a
                // window with the pane up does nothing.
                if (adxWordTaskPanesCollectionItem1.CurrentTaskPaneInstance == null)
                    adxWordTaskPanesCollectionItem1.ShowTaskPane();
            }
            catch (Exception ex)
            {
                AppLogger.Error("License: could not show BriraLin in an activated window", ex);
            }
        }

        /// <summary>
        /// A Protected View window was activated: the rebar manager is told (OnHostWindowActivated,
        /// in Protected View).
        /// </summary>
        private void wordAppEvents_ProtectedViewWindowActivate(object sender, object window)
        {
            // Same notification with the Protected View flag set, using the protected-view
            // window's handle.
            if (rebarManager != null) rebarManager.OnHostWindowActivated((IntPtr)((ProtectedViewWindow)window).Hwnd, true);
        }

        /// <summary>
        /// A Word document window on this thread: the foreground window if it is one, else
        /// the first visible <c>OpusApp</c> window enumerated on the thread.
        /// </summary>
        private static IntPtr FindVisibleWordWindow()
        {
            // The foreground window is preferred, so the window the user is working in wins over
            // other Word windows on this thread.
            IntPtr foreground = Win32.GetForegroundWindow();
            if (IsVisibleWordWindow(foreground)) return foreground;
            IntPtr found = IntPtr.Zero;
            // EnumThreadWindows visits this thread's top-level windows; the callback returns false
            // at the first match to end the walk, leaving found set, or zero when none matches.
            Win32.EnumThreadWindows(Win32.GetCurrentThreadId(), delegate (IntPtr hwnd, IntPtr lParam)
            {
                if (IsVisibleWordWindow(hwnd)) { found = hwnd; return false; }   // stop at the first
                return true;
            }, IntPtr.Zero);
            return found;
        }

        private static bool IsVisibleWordWindow(IntPtr hwnd)
        {
            // A zero handle or a hidden window is rejected before its class name is read.
            if (hwnd == IntPtr.Zero || Win32.IsWindowVisible(hwnd) == 0) return false;
            // 64 characters hold the OpusApp class name; a longer name is cut off at the buffer
            // and cannot match.
            StringBuilder cls = new StringBuilder(64);
            Win32.GetClassName(hwnd, cls, cls.Capacity);
            return cls.ToString() == "OpusApp";
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the items created with it in InitializeComponent
            // and licensePromptTimer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the components: seven Word task-pane items (the untagged top menu pane and six
        /// tagged right-docked panes), a hidden BriraLin ribbon tab whose one button is run for
        /// ExecuteMyCommand, five commands on Word's alignment and paragraph-mark buttons, the
        /// backstage view, the Word event subscriptions and the module's own events. SupportedApps
        /// limits the module to Word. Handlers elsewhere in the class are reached through the
        /// wiring here, so renaming one means changing its line here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.taskPanesManager = new ADXWordTaskPanesManager(this.components);
            this.adxWordTaskPanesCollectionItem1 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem2 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem3 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem4 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem5 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem6 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxWordTaskPanesCollectionItem7 = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxRibbonTab1 = new ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new ADXRibbonButton(this.components);
            this.wordAppEvents = new ADXWordAppEvents(this.components);
            this.alignLeftButton = new ADXRibbonCommand(this.components);
            this.alignCenterButton = new ADXRibbonCommand(this.components);
            this.alignRightButton = new ADXRibbonCommand(this.components);
            this.alignJustifyButton = new ADXRibbonCommand(this.components);
            this.paragraphMarksButton = new ADXRibbonCommand(this.components);
            this.backstageView = new ADXBackstageView(this.components);
            // 
            // taskPanesManager
            // 
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem1);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem2);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem3);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem4);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem5);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem6);
            this.taskPanesManager.Items.Add(this.adxWordTaskPanesCollectionItem7);
            this.taskPanesManager.ADXBeforeTaskPaneInstanceCreate += new ADXBeforeTaskPaneInstanceCreateEventHandler(this.taskPanesManager_ADXBeforeTaskPaneInstanceCreate);
            this.taskPanesManager.SetOwner(this);
            // 
            // adxWordTaskPanesCollectionItem1
            // 
            this.adxWordTaskPanesCollectionItem1.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem1.Position = ADXWordTaskPanePosition.Top;
            this.adxWordTaskPanesCollectionItem1.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem1.TaskPaneClassName = "BriraLin.WordAddIn.WordMenuPane";
            // 
            // adxWordTaskPanesCollectionItem2
            // 
            this.adxWordTaskPanesCollectionItem2.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem2.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem2.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem2.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem2.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem2.Tag = "BriraLin.Word.FontStylesPane";
            this.adxWordTaskPanesCollectionItem2.TaskPaneClassName = "BriraLin.Dialogs.Word.FontStylesPane";
            this.adxWordTaskPanesCollectionItem2.UseOfficeThemeForBackground = false;
            // 
            // adxWordTaskPanesCollectionItem3
            // 
            this.adxWordTaskPanesCollectionItem3.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem3.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem3.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem3.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem3.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem3.Tag = "BriraLin.Word.ApplyStylesPane";
            this.adxWordTaskPanesCollectionItem3.TaskPaneClassName = "BriraLin.Dialogs.Word.ApplyStylesPane";
            this.adxWordTaskPanesCollectionItem3.UseOfficeThemeForBackground = false;
            // 
            // adxWordTaskPanesCollectionItem4
            // 
            this.adxWordTaskPanesCollectionItem4.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem4.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem4.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem4.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem4.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem4.Tag = "BriraLin.Word.SearchNavigationPane";
            this.adxWordTaskPanesCollectionItem4.TaskPaneClassName = "BriraLin.Dialogs.Word.SearchNavigationPane";
            this.adxWordTaskPanesCollectionItem4.UseOfficeThemeForBackground = false;
            // 
            // adxWordTaskPanesCollectionItem5
            // 
            this.adxWordTaskPanesCollectionItem5.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem5.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem5.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem5.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem5.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem5.Tag = "BriraLin.Word.SortTextPane";
            this.adxWordTaskPanesCollectionItem5.TaskPaneClassName = "BriraLin.Dialogs.Word.SortTextPane";
            this.adxWordTaskPanesCollectionItem5.UseOfficeThemeForBackground = false;
            // 
            // adxWordTaskPanesCollectionItem6
            // 
            this.adxWordTaskPanesCollectionItem6.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem6.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem6.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem6.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem6.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem6.Tag = "BriraLin.Word.FindAndReplacePane";
            this.adxWordTaskPanesCollectionItem6.TaskPaneClassName = "BriraLin.Dialogs.Word.FindAndReplacePane";
            this.adxWordTaskPanesCollectionItem6.UseOfficeThemeForBackground = false;
            // 
            // adxWordTaskPanesCollectionItem7
            // 
            this.adxWordTaskPanesCollectionItem7.IsHiddenStateAllowed = false;
            this.adxWordTaskPanesCollectionItem7.IsMinimizedStateAllowed = false;
            this.adxWordTaskPanesCollectionItem7.Position = ADXWordTaskPanePosition.Right;
            this.adxWordTaskPanesCollectionItem7.RegionBorder = ADXRegionBorderStyle.None;
            this.adxWordTaskPanesCollectionItem7.Splitter = ADXWordSplitter.None;
            this.adxWordTaskPanesCollectionItem7.Tag = "BriraLin.Word.InsertCrossReferencePane";
            this.adxWordTaskPanesCollectionItem7.TaskPaneClassName = "BriraLin.Dialogs.Word.InsertCrossReferencePane";
            this.adxWordTaskPanesCollectionItem7.UseOfficeThemeForBackground = false;
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "BriraLin";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Id = "adxRibbonTab_23c8a7d7bfb54db29bac4e0b108098d6";
            this.adxRibbonTab1.Ribbons = ADXRibbons.msrWordDocument;
            this.adxRibbonTab1.Visible = false;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "adxRibbonGroup1";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_232778e8f42d451caa3be21af0f2435a";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Command 1";
            this.adxRibbonButton1.Id = "adxRibbonButton_0e4c756d46884c8baed214caac02d5ec";
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Ribbons = ADXRibbons.msrWordDocument;
            this.adxRibbonButton1.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);
            // 
            // wordAppEvents
            // 
            this.wordAppEvents.DocumentBeforeClose += new ADXHostBeforeAction_EventHandler(this.wordAppEvents_DocumentBeforeClose);
            this.wordAppEvents.DocumentBeforePrint += new ADXHostBeforeAction_EventHandler(this.wordAppEvents_DocumentBeforePrint);
            this.wordAppEvents.DocumentBeforeSave += new ADXHostBeforeSave_EventHandler(this.wordAppEvents_DocumentBeforeSave);
            this.wordAppEvents.DocumentOpen += new ADXHostActiveObject_EventHandler(this.wordAppEvents_DocumentOpen);
            this.wordAppEvents.NewDocument += new ADXHostActiveObject_EventHandler(this.wordAppEvents_NewDocument);
            this.wordAppEvents.WindowSelectionChange += new ADXHostActiveObject_EventHandler(this.wordAppEvents_WindowSelectionChange);
            // 
            // alignLeftButton
            // 
            this.alignLeftButton.ActionTarget = ADXRibbonCommandTarget.ToggleButton;
            this.alignLeftButton.Id = "adxRibbonCommand_28adf5284ddf4d9bba82c9307024890d";
            this.alignLeftButton.IdMso = "AlignLeft";
            this.alignLeftButton.Ribbons = ADXRibbons.msrWordDocument;
            this.alignLeftButton.OnAction += new ADXRibbonCommand_EventHandler(this.alignLeftButton_OnAction);
            // 
            // alignCenterButton
            // 
            this.alignCenterButton.ActionTarget = ADXRibbonCommandTarget.ToggleButton;
            this.alignCenterButton.Id = "adxRibbonCommand_fc10913991b54b0cac1d5e45571714b0";
            this.alignCenterButton.IdMso = "AlignCenter";
            this.alignCenterButton.Ribbons = ADXRibbons.msrWordDocument;
            this.alignCenterButton.OnAction += new ADXRibbonCommand_EventHandler(this.alignCenterButton_OnAction);
            // 
            // alignRightButton
            // 
            this.alignRightButton.ActionTarget = ADXRibbonCommandTarget.ToggleButton;
            this.alignRightButton.Id = "adxRibbonCommand_fba9031b1189454f9602adb78e949804";
            this.alignRightButton.IdMso = "AlignRight";
            this.alignRightButton.Ribbons = ADXRibbons.msrWordDocument;
            this.alignRightButton.OnAction += new ADXRibbonCommand_EventHandler(this.alignRightButton_OnAction);
            // 
            // alignJustifyButton
            // 
            this.alignJustifyButton.ActionTarget = ADXRibbonCommandTarget.ToggleButton;
            this.alignJustifyButton.Id = "adxRibbonCommand_901d1095a8094c4eb552e65d30e9f581";
            this.alignJustifyButton.IdMso = "AlignJustify";
            this.alignJustifyButton.Ribbons = ADXRibbons.msrWordDocument;
            this.alignJustifyButton.OnAction += new ADXRibbonCommand_EventHandler(this.alignJustifyButton_OnAction);
            // 
            // paragraphMarksButton
            // 
            this.paragraphMarksButton.ActionTarget = ADXRibbonCommandTarget.ToggleButton;
            this.paragraphMarksButton.Id = "adxRibbonCommand_dbe2ec44b81a474c8fe8f854c0ec4c74";
            this.paragraphMarksButton.IdMso = "ParagraphMarks";
            this.paragraphMarksButton.Ribbons = ADXRibbons.msrWordDocument;
            this.paragraphMarksButton.OnAction += new ADXRibbonCommand_EventHandler(this.paragraphMarksButton_OnAction);
            // 
            // backstageView
            // 
            this.backstageView.Id = "adxBackstageView_c412b94dc04c4d22a98f915e50aa7787";
            this.backstageView.Ribbons = ADXRibbons.msrWordDocument;
            this.backstageView.OnShow += new ADXBackstage_EventHandler(this.backstageView_OnShow);
            this.backstageView.OnHide += new ADXBackstage_EventHandler(this.backstageView_OnHide);
            // 
            // AddinModule
            // 
            this.AddinName = "BriraLinWordAddIn";
            this.HandleShortcuts = true;
            this.SupportedApps = ADXOfficeHostApp.ohaWord;
            this.AddinInitialize += new ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinFinalize += new ADXEvents_EventHandler(this.AddinModule_AddinFinalize);
            this.OnSendMessage += new ADXSendMessage_EventHandler(this.AddinModule_OnSendMessage);
            this.OnKeyDown += new ADXKeyDown_EventHandler(this.AddinModule_OnKeyDown);
            this.OnRibbonBeforeCreate += new ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);
            this.OnRibbonLoaded += new ADXRibbonLoaded_EventHandler(this.AddinModule_OnRibbonLoaded);
            this.OfficeColorSchemeChanged += new OfficeColorSchemeChanged_EventHandler(this.AddinModule_OfficeColorSchemeChanged);
        }

        #endregion
    }
}
