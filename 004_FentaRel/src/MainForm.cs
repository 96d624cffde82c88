/*
 * Runs a chain of activities on a BackgroundWorker and mirrors their progress in the window. The
 * worker starts at the first entry of Activities and, for each activity, subscribes the form to
 * its events, runs it, unsubscribes, then follows NextActivity until null, a failure or a cancel
 * request. Activity events arrive on the worker thread, so every screen change goes through
 * UpdateUi, which hands the work synchronously to the UI thread captured in the constructor.
 * LogError also sets IsFailed (not after a cancel request), which the completion handler reads to choose between success,
 * failure and abort, and closing while work runs is routed through the cancel path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Media;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FentaRel.Activities;
using FentaRel.Common.EventPublishing;
using FentaRel.DataContracts;
using FentaRel.EventManagement;
using FentaRel.Model;
using FentaRel.Properties;
using Garvidor.Common.Configuration;
using log4net;

namespace FentaRel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Activities are registered as listeners here while they run, so a cancel request
        /// published from the cancel button reaches the running activity.
        /// </summary>
        private readonly EventPublisher _eventPublisher = new EventPublisher();
        /// <summary>
        /// Only _fontNormal and _fontBold are used by the log helpers below; each log line's font
        /// is set before its text is appended.
        /// </summary>
        private readonly Font _fontLarge = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold, GraphicsUnit.Point, 0);
        private readonly Font _fontBold = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold, GraphicsUnit.Point, 0);
        private readonly Font _fontNormal = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular, GraphicsUnit.Point, 0);
        /// <summary>
        /// Created in the constructor, which runs on the UI thread, so Send on this context always
        /// marshals back to that thread, even when called from the worker.
        /// </summary>
        private readonly WindowsFormsSynchronizationContext _syncContext;

        /// <summary>
        /// Set only when a cancel request has not finished after the wait loop in btnCancel_Click;
        /// while true, MainForm_FormClosing lets the window close without further checks.
        /// </summary>
        private bool _forzeToClose;
        /// <summary>
        /// Set by btnCancel_Click before it waits for the worker: the errors logged while the
        /// worker winds down no longer mark the run as failed, and the run's end, handled during
        /// that wait, leaves closing the window to btnCancel_Click without an error box.
        /// </summary>
        private bool _cancelRequested;
        /// <summary>
        /// Character count of the log box at which ClearLog empties it; for example, once the log
        /// reaches 500000 characters the next appended line first clears everything and writes a
        /// truncation notice.
        /// </summary>
        protected const int MaxLengthForLog = 500000;
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Set to true by LogError on the UI thread and never reset, so one logged error marks the
        /// whole run as failed.
        /// </summary>
        public bool IsFailed { get; private set; }

        /// <summary>
        /// Finds the first activity whose IsCurrent is true; AttachViewState sets it and
        /// DetachViewState clears it, so this is null between two activities and after the chain
        /// ends.
        /// </summary>
        private ActivityBase CurrentActivity { get { return Activities.Find(x => x.IsCurrent); } }

        /// <summary>
        /// Must be filled by the caller before the form loads: MainForm_Load closes the window when
        /// it is empty, and its count becomes the maximum of the overall progress bar.
        /// </summary>
        public List<ActivityBase> Activities { get; private set; }

        public MainForm()
        {
            InitializeComponent();
            _syncContext = new WindowsFormsSynchronizationContext();
            Activities = new List<ActivityBase>();
            // The log box and the per-file panel share panelDetailsContainer; filling both lets
            // their Visible flags decide which one occupies the area.
            logDetails.Dock = DockStyle.Fill;
            detailsPanel.Dock = DockStyle.Fill;
            cancelButton.Text = Resources.MainForm_Cancel;
            lblTransferSpeed.Text = Resources.MainForm_TransferAvgSpeed;
            lblTransferDuration.Text = Resources.MainForm_TransferDuration;
            chkAutoCloseWindow.Text = Resources.MainForm_AutoCloseThisWindow;
        }

        /// <summary>
        /// Updates the per-file control of a work item, writes a log line for final states, and
        /// shows the transfer speed once it becomes known.
        /// </summary>
        private void ActivityOnWorkItemProgressChanged(object sender, WorkItemProgressChangedEventArgs e)
        {
            UpdateUi(delegate(object arguments)
                            {
                                var eventArgs = arguments as WorkItemProgressChangedEventArgs;
                                if (eventArgs != null && eventArgs.WorkItem != null)
                                    {
                                        // Controls are named after the FileKey in
                                        // ActivityOnProcessStarted, so a work item that was never
                                        // announced there simply finds no control; only direct
                                        // children of detailsPanel are searched.
                                        Control[] ctrl = detailsPanel.Controls.Find(eventArgs.WorkItem.FileKey.ToString(), false);
                                        if (ctrl.Length != 0)
                                            {
                                                var detailsControl = ctrl[0] as ActivityDetailsControl;

                                                if (detailsControl != null)
                                                    {
                                                        detailsControl.SetupWorkItemState(eventArgs.WorkItem);
                                                    }
                                            }

                                        var actionResult = string.Format("{0} ({1})", eventArgs.WorkItem.FileName, eventArgs.WorkItem.CurrentState.Details);

                                        // Failed, Downloaded and Synchronized get a grey result
                                        // line; a failure adds its error details in red, which
                                        // also sets IsFailed. Other states log nothing.
                                        switch (eventArgs.WorkItem.CurrentState.JobStatus)
                                            {
                                                    case JobStatuses.Failed:
                                                        LogResult(actionResult);
                                                        LogError(eventArgs.WorkItem.CurrentState.ErrorDetails);
                                                        break;
                                                    case JobStatuses.Downloaded:
                                                        LogResult(actionResult);
                                                        break;
                                                    case JobStatuses.Synchronized:
                                                        LogResult(actionResult);
                                                        break;
                                            }

                                        //Sólo si se ha ejecutado ya por lo menos una descarga, mostraremos el trabajo actual;
                                        if (eventArgs.WorkItem.TransferSpeed > 0)
                                            {
                                                lblTransferSpeed.Visible = true;
                                                lblTransferSpeedValue.Visible = true;
                                                lblTransferSpeedValue.Text = SessionStatistics.FormatSpeed(eventArgs.WorkItem.TransferSpeed);
                                            }
                                    }
                            }, e);
        }

        /// <summary>
        /// Prepares the view for an activity that has just started: builds one detail control per
        /// new work item, shows the start message and resets the activity bar.
        /// </summary>
        private void ActivityOnProcessStarted(object sender, ProcessStartedEventArgs eventArgs)
        {
            UpdateUi(delegate(object arguments)
                        {
                            lblActivityStateDetails.Text = string.Empty;

                            // Layout is suspended while controls are added so the flow panel
                            // arranges them once at ResumeLayout instead of after every Add.
                            detailsPanel.SuspendLayout();

                            var args = arguments as ProcessStartedEventArgs;

                            if (args != null)
                                {
                                    if (args.WorkItems != null)
                                        {
                                            foreach (WorkItem it in args.WorkItems)
                                                {
                                                    Control[] ctrl = detailsPanel.Controls.Find(it.FileKey.ToString(), false);
                                                    // A control is added only if none with the same
                                                    // FileKey name exists, so a work item reported by
                                                    // several activities keeps a single control.
                                                    if (ctrl.Length == 0)
                                                        {
                                                            var detailsControl = new ActivityDetailsControl();
                                                            detailsControl.Name = it.FileKey.ToString();
                                                            detailsControl.SetupWorkItem(it);
                                                            detailsPanel.Controls.Add(detailsControl);
                                                        }
                                                }
                                        }

                                    if (!string.IsNullOrEmpty(args.StartMessage))
                                        {
                                            lblActivityStateDetails.Text = args.StartMessage;
                                        }
                                }

                            detailsPanel.ResumeLayout();
                            progressBarActivity.Value = 0;
                            DisplayTransferDurationValue();
                        }, eventArgs);
        }

        /// <summary>
        /// Shows the time on the shared GlobalStopwatch; also called every second by timer1 and at
        /// each activity start.
        /// </summary>
        private void DisplayTransferDurationValue()
        {
            UpdateUi(delegate
                        {
                            string duration = SessionStatistics.FormatDuration(ActivityBase.GlobalStopwatch.ElapsedMilliseconds);

                            // Only the unit text is localised: if the formatted text ends with
                            // "secs", every "secs" is replaced by the seconds resource string,
                            // otherwise every "ms" is replaced by the milliseconds one.
                            if (duration.EndsWith("secs"))
                                {
                                    duration = duration.Replace("secs", Resources.MainForm_ActivityOnProcessCompleted__0__seconds);
                                }
                            else
                                {
                                    duration = duration.Replace("ms", Resources.MainForm_ActivityOnProcessCompleted__0__milliseconds);
                                }

                            lblTransferDurationValue.Text = duration;
                        }, null);
        }

        /// <summary>
        /// Shows the completion message and empties the activity bar, but only while an activity is
        /// still marked current.
        /// </summary>
        private void ActivityOnProcessCompleted(object sender, ProcessCompletedEventArgs eventArgs)
        {
            UpdateUi(delegate
                        {
                            if (CurrentActivity != null)
                                {
                                    lblActivityStateDetails.Text = eventArgs.ResultMessage;
                                    progressBarActivity.Value = 0;
                                }
                        }, eventArgs);
        }

        /// <summary>
        /// Mirrors the activity's own Completed of Total counters on the activity progress bar and
        /// shows its details text with the server macro expanded.
        /// </summary>
        private void ActivityOnProgressChanged(object sender, ActivityProgressChangedEventArgs eventArgs)
        {
            UpdateUi(delegate(object arguments)
                        {
                            var args = arguments as ActivityProgressChangedEventArgs;
                            if (args != null && args.Activity != null)
                                {
                                    lblActivityStateDetails.Text = ReplaceMacrosForSoltaRexServerUrl(args.Activity.CurrentState.Details);
                                    // Maximum is set before Value so the new value fits the new
                                    // range; for example, going from Total 5 to Total 10 with
                                    // Completed 7 would be out of range if Value were set first.
                                    progressBarActivity.Maximum = args.Activity.CurrentState.Total;
                                    progressBarActivity.Value = args.Activity.CurrentState.Completed;
                                }
                        }, eventArgs);
        }

        /// <summary>
        /// Applies the current activity's details state to the button and panels and resizes the
        /// window: MaximumSize (400 by 342 in the designer) when details are shown, MinimumSize
        /// (400 by 166) otherwise.
        /// </summary>
        private void ActivityOnDetailsVisibleChanged(object sender, EventArgs e)
        {
            UpdateUi(delegate
                         {
                             if (CurrentActivity != null)
                                 {
                                     detailsButton.Enabled = CurrentActivity.CanViewDetails;
                                     detailsButton.Image = CurrentActivity.ButtonDetailsImage;
                                     detailsButton.Text = CurrentActivity.ButtonDetailsText;

                                     detailsPanel.Visible = CurrentActivity.IsDetailsVisible;
                                     panelDetailsContainer.Visible = CurrentActivity.IsDetailsVisible;
                                     panelActivityProgressContainer.Visible = CurrentActivity.IsDetailsVisible;
                                     Size = CurrentActivity.IsDetailsVisible ? MaximumSize : MinimumSize;
                                 }
                         }, e);
        }

        /// <summary>
        /// Refreshes the title, details text and button states when another activity becomes
        /// current.
        /// </summary>
        private void ActivityOnIsCurrentChanged(object sender, EventArgs e)
        {
            UpdateUi(delegate
                        {
                            if (CurrentActivity != null)
                            {
                                lblGlobalState.Text = CurrentActivity.ActivityTitle;
                                lblGlobalStateDetails.Text =ReplaceMacrosForSoltaRexServerUrl(CurrentActivity.StateDetails);
                                detailsButton.Enabled = CurrentActivity.CanViewDetails;
                                cancelButton.Enabled = CurrentActivity.CanCancel;
                            }
                        }, e);
        }

        /// <summary>
        /// Cancels the running chain, waits briefly for the worker, then closes the modal window
        /// through DialogResult. Also reached through FormClosing and the Escape key, since the
        /// form's CancelButton is this button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
                {
                    Cursor = Cursors.WaitCursor;

                    ActivityBase currentActivity = CurrentActivity;
                    // An activity that forbids cancelling makes this throw; the catch below shows
                    // the message and nothing else changes.
                    if (currentActivity != null && !currentActivity.CanCancel)
                    {
                        throw new ApplicationException(Resources.MainForm_btnCancel_Click_The_current_activity_is_not_cancellable);
                    }

                    // Clears the details panel and the log and disables both buttons before the
                    // cancel request goes out.
                    SetDisabledViewState(Resources.MainForm_Cancelling);
                    _cancelRequested = true;

                    if (backgroundWorker1.IsBusy)
                        {
                            backgroundWorker1.CancelAsync();
                            // Besides the worker's flag, the cancel request is published to the
                            // listening activity so it can stop inside ExecuteProcess.
                            _eventPublisher.PublishEvent(new CancellationProcessPerformed());
                        }

                    int msecondsToCancel = 0;
                    // Waits in two-second steps while the worker is busy, pumping messages so its
                    // UpdateUi calls can run, adding a dot to the status text each time; the
                    // counter reaches 6 after three waits, which sets _forzeToClose and stops
                    // waiting.
                    while (backgroundWorker1.IsBusy)
                        {
                            DateTime waitEnd = DateTime.Now.AddSeconds(2);
                            while (backgroundWorker1.IsBusy && DateTime.Now < waitEnd)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                            msecondsToCancel += 2;
                            lblGlobalStateDetails.Text += ".";

                            if (msecondsToCancel >= 6)
                                {
                                    _forzeToClose = true;
                                    break;
                                }
                        }

                    // cancelButton only shows the Close text after the run has ended, so OK is
                    // returned only when the run finished and nothing failed; every other path
                    // returns Cancel.
                    if (!IsFailed && cancelButton.Text == Resources.MainForm_Close)
                        {
                            DialogResult = DialogResult.OK;
                        }
                    else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                }
            catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.MainForm_ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            finally
                {
                    Cursor = Cursors.Default;
                }
        }

        private void detailsButton_Click(object sender, EventArgs e)
        {
            if (CurrentActivity != null)
                {
                    CurrentActivity.IsDetailsVisible = !CurrentActivity.IsDetailsVisible;
                }
        }

        /// <summary>
        /// Runs on the worker thread. Executes the activity chain from the first entry of
        /// Activities, following NextActivity; the reported progress is the step number, not a
        /// percentage.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Debug("Inicia");

            try
                {
                    ResetLogDetails();
                    LogAction("[Proceso iniciado]");

                    // MainForm_Load passes its own UI culture as the argument, so resource strings
                    // read while the activities run use the same language as the window.
                    Thread.CurrentThread.CurrentUICulture = (CultureInfo) e.Argument;

                    int countProgress = 0;
                    ActivityBase activity = GetInitialActivity();

                    do
                        {
                            if (!backgroundWorker1.CancellationPending)
                                {
                                    countProgress++;
                                    // Step numbers start at 1 and count up to the number of
                                    // activities run; progressBar1.Maximum is Activities.Count, so
                                    // the chain must not run more steps than the list holds.
                                    backgroundWorker1.ReportProgress(countProgress);

                                    // Subscribing before ExecuteProcess and unsubscribing after it
                                    // keeps the form attached to exactly the activity that is
                                    // running.
                                    AttachViewState(activity);

                                    ProcessResult result = activity.ExecuteProcess(_eventPublisher);

                                    DetachViewState(activity);

                                    // ProcessResult.Empty is accepted even though it is not a
                                    // success; any other unsuccessful result stops the chain with
                                    // its details as the message.
                                    if ((!result.Success) && (result != ProcessResult.Empty))
                                        {
                                            throw new ApplicationException(result.Details);
                                        }

                                    activity = activity.NextActivity;
                                }
                            else
                                {
                                    // A cancel request is only noticed between activities;
                                    // e.Cancel makes the completion event report the run as
                                    // cancelled.
                                    e.Cancel = true;
                                    break;
                                }
                        } while (activity != null);
                }
            catch (Exception ex)
                {
                    // Errors end the run as cancelled with the exception as result; LogError also
                    // sets IsFailed so the completion handler reports a failure rather than an
                    // abort.
                    e.Cancel = true;
                    e.Result = ex;
                    Logger.Error(ex);
                    LogError(ex);
                }

            Logger.Debug("Termina");
        }

        /// <summary>
        /// Puts the window into its final error layout, with the log expanded, the Close button
        /// enabled and the timer stopped, appends support contacts, then shows the exception
        /// message and at most one inner message.
        /// </summary>
        private void DisplayMessageErrorBox(Exception exception)
        {
            UpdateUi(delegate(object arguments)
                         {
                             var exc = (Exception)arguments;
                             var message = new StringBuilder(exc.Message);
                             if (exc.InnerException != null)
                                 {
                                     message.Append("\n\n" + exc.InnerException.Message);
                                 }

                             cancelButton.Enabled = true;
                             cancelButton.Text = Resources.MainForm_Close;
                             detailsButton.Enabled = false;
                             detailsButton.Image = Resources.PlayerEject16;
                             detailsButton.Text = Resources.MainFormState_IsDetailsVisible_Hide_Details;
                             detailsPanel.Visible = false;
                             logDetails.Visible = true;
                             panelDetailsContainer.Visible = true;
                             panelActivityProgressContainer.Visible = false;
                             Size = MaximumSize;
                             progressBar1.Value = 0;
                             progressBarActivity.Value = 0;
                             timer1.Stop();
                             timer1.Enabled = false;

                             DisplaySupportInfo();

                             // The window is brought to the front before and after the message box
                             // so the dialog and the form behind it are both in view.
                             Activate();
                             Focus();
                             MessageBox.Show(message.ToString(), Resources.MainForm_ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                             Activate();
                             Focus();
                         }, exception);
        }

        /// <summary>
        /// Appends the support contacts to the log in bold blue; GetSettingValue throws if any of
        /// the four Support settings is missing.
        /// </summary>
        private void DisplaySupportInfo()
        {
            string supportUrl = GetSettingValue("Support.Url");
            string supportPhone = GetSettingValue("Support.Phone");
            string supportEmail = GetSettingValue("Support.Email");
            string supportAddress = GetSettingValue("Support.Address");
            // Each Replace acts on all text built so far, filling the $(...) placeholders of the
            // resource text and turning the two characters backslash and n into real line breaks.
            StringBuilder supportMessage = new StringBuilder().
                AppendLine(new string('=', 20)).
                AppendLine("").
                Append(Resources.MainForm_DisplaySupportInfo).
                Replace("$(SupportUrl)", supportUrl).
                Replace("$(SupportAddress)", supportAddress).
                Replace("$(SupportPhone)", supportPhone).
                Replace("$(SupportEmail)", supportEmail).
                Replace(@"\n", Environment.NewLine).
                AppendLine("").
                AppendLine("").
                AppendLine(new string('=', 20));

            LogInstrucctions(supportMessage.ToString());
            // The caret is moved to the start so the log view opens at its top line.
            logDetails.SelectionStart = 0;
            logDetails.SelectionLength = 0;
            logDetails.ScrollToCaret();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. Failure is checked before cancellation, so a
        /// failed run is reported as failed even though DoWork also marked it cancelled.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SendOrPostCallback finalizeAction = null;
            try
                {
                    PlaySignal(true);
                    LogAction("[Proceso concluido]");

                    if (IsFailed)
                        throw new ApplicationException(
                            Resources.MainForm_Download_process_was_failed,
                            e.UserState as Exception);

                    if (e.Cancelled)
                        throw new ApplicationException(
                            Resources.MainForm_Download_process_was_aborted,
                            e.UserState as Exception);

                    if(finalizeAction == null)
                        finalizeAction = delegate 
                                             {
                                                 Cursor = Cursors.WaitCursor;
                                                 timer1.Stop();
                                                 timer1.Enabled = false;
                                                 panelActivityProgressContainer.Visible = false;
                                                 cancelButton.Enabled = true;
                                                 cancelButton.Text = Resources.MainForm_Close;
                                                 cancelButton.Refresh();
                                                 Refresh();
                                                 // The window closes on its own only outside testing
                                                 // mode, without errors, and when the auto-close box,
                                                 // which is bound to this setting, is ticked.
                                                 if (!IsRunningInTestingMode && !IsFailed && Settings.Default.AutoCloseWindow)
                                                 {
                                                     if (detailsPanel.Visible)
                                                         {
                                                             //This allow the user to take a glance to log panel before close the form;
                                                             Thread.Sleep(TimeSpan.FromSeconds(3));
                                                         }
                                                     DialogResult = DialogResult.OK;
                                                 }
                                                 Cursor = Cursors.Default;
                                             };

                    UpdateUi(finalizeAction, null);
                }
            catch (Exception ex)
                {
                    Logger.Error(ex);
                    LogError(ex);

                    // In the XmlEnviroment run mode the window closes without a dialog; in the
                    // other modes the error layout and message box are shown.
                    if (RunMode == RunModes.XmlEnviroment)
                    {
                        Close();
                    }
                    else if (!_cancelRequested)
                    {
                        DisplayMessageErrorBox(ex);    
                    }
                    
                }
        }

        /// <summary>
        /// Starts the run: sets the title, resets the view, applies the saved details preference to
        /// the first activity and starts the worker.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Hide();
            try
                {
                    // Standard and XmlEnviroment build the title from three branding settings, the
                    // other modes use the testing name; a missing key makes GetSettingValue throw,
                    // and the empty catch keeps the designer title.
                    if (RunMode == RunModes.Standard || RunMode == RunModes.XmlEnviroment)
                        {
                            Text = string.Format(
                                "{0} {1} {2}",
                                GetSettingValue("Branding.ProductPrefix"),
                                GetSettingValue("Branding.ProductName"),
                                GetSettingValue("Branding.ProductSuffix"));
                        }
                    else
                        {
                            Text = GetSettingValue("Testing.ProductName");
                        }
                }catch { }
            

            Size = MinimumSize;

            SetDisabledViewState(Resources.MainForm_Initializing);                        

            if (Activities.Count == 0)
                {
                    MessageBox.Show(
                        Resources.MainForm_MainForm_Load_There_are_no_registered_activities_to_execute_,
                        Resources.MainForm_ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }

            ActivityBase activity = GetInitialActivity();
            if (activity != null)
                {
                    AttachViewState(activity);
                    // Testing mode always starts with details shown; otherwise the DisplayDetails
                    // setting saved by MainForm_FormClosed decides.
                    activity.IsDetailsVisible = IsRunningInTestingMode || Settings.Default.DisplayDetails;
                    DetachViewState(activity);
                }
            
            Activate();
            Focus();
            // One overall step per registered activity, matching the step numbers DoWork reports.
            progressBar1.Maximum = Activities.Count;
            backgroundWorker1.RunWorkerAsync(Thread.CurrentThread.CurrentUICulture);

            chkAutoCloseWindow.Visible = !IsRunningInTestingMode;
        }

        /// <summary>
        /// Decides whether the window may close. After a cancel timeout it always may; while a
        /// non-cancellable activity runs it never may; while the worker is busy the close is
        /// refused and the cancel button is clicked instead.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forzeToClose)
                {
                    return;
                }

            ActivityBase currentActivity = CurrentActivity;
            if (currentActivity != null && !currentActivity.CanCancel)
                {
                    e.Cancel = true;
                    return;
                }
            
            if (backgroundWorker1.IsBusy)
                {
                    e.Cancel = true;
                    cancelButton.PerformClick();
                }
            else if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                }
        }

        /// <summary>
        /// Reads a configuration value and throws an ApplicationException naming the key when it is
        /// missing; an empty value is returned as is.
        /// </summary>
        private static string GetSettingValue(string key)
        {
            string result;
            ConfigManager.TryGet(key, out result);
            if (result == null)
                throw new ApplicationException(
                    string.Format(Resources.ExceptionText_TheConfigFileNoContains_TheAppSettingsKey, key));
            return result;
        }

        #region Cross threading methods

        /// <summary>
        /// Marshals a callback to the UI thread and waits for it; calls made on the UI thread run
        /// directly. An ObjectDisposedException, as when the form is gone, is swallowed so late
        /// events are dropped.
        /// </summary>
        protected void UpdateUi(SendOrPostCallback callback, object state)
        {
            try
                {
                    _syncContext.Send(callback, state);
                }
            catch (ObjectDisposedException)
                {}
        }

        /// <summary>
        /// Returns the first activity with the given ActivityId, or null if none matches.
        /// </summary>
        private ActivityBase GetActivity(string activityId)
        {
            return Activities.Find(x => x.ActivityId == activityId);
        }

        /// <summary>
        /// The chain always starts at index 0; later steps come from NextActivity, not from the
        /// list order.
        /// </summary>
        private ActivityBase GetInitialActivity()
        {
            if (Activities.Count == 0)
                return null;

            return Activities[0];
        }

        #endregion //Cross threading methods

        /// <summary>
        /// Resets every progress, log and statistics element and disables both buttons; used at
        /// start-up and when cancelling.
        /// </summary>
        private void SetDisabledViewState(string globalState)
        {
            detailsButton.Enabled = false;
            cancelButton.Enabled = false;
            lblGlobalState.Text = globalState;
            lblGlobalStateDetails.Text = "...";
            lblActivityStateDetails.Text = "...";

            progressBar1.Value = 0;
            progressBarActivity.Value = 0;
            detailsPanel.Controls.Clear();
            logDetails.Clear();
            panelActivityProgressContainer.Visible = false;

            //Session statistics;
            lblTransferSpeedValue.Text = "";
            lblTransferDurationValue.Text = "";
            lblTransferSpeed.Visible = false;
            lblTransferSpeedValue.Visible = false;
        }

        /// <summary>
        /// Subscribes the form to the activity's events before marking it current, so a change
        /// raised by the IsCurrent or IsDetailsVisible setters reaches the handlers above. The
        /// details state is copied from the current layout so the next activity keeps what the user
        /// chose.
        /// </summary>
        private void AttachViewState(ActivityBase activity)
        {
            if (activity == null) return;

            activity.WorkItemProgressChanged += ActivityOnWorkItemProgressChanged;
            activity.ProcessStarted += ActivityOnProcessStarted;
            activity.ProgressChanged += ActivityOnProgressChanged;
            activity.ProcessCompleted += ActivityOnProcessCompleted;
            activity.DetailsVisibleChanged += ActivityOnDetailsVisibleChanged;
            activity.IsCurrentChanged += ActivityOnIsCurrentChanged;

            activity.IsCurrent = true;
            activity.IsDetailsVisible = panelDetailsContainer.Visible;

            _eventPublisher.AddListener(activity);
        }

        /// <summary>
        /// Undoes AttachViewState after the activity has run, so CurrentActivity becomes null until
        /// the next one is attached.
        /// </summary>
        private void DetachViewState(ActivityBase activity)
        {
            if (activity == null) return;

            activity.WorkItemProgressChanged -= ActivityOnWorkItemProgressChanged;
            activity.ProcessStarted -= ActivityOnProcessStarted;
            activity.ProgressChanged -= ActivityOnProgressChanged;
            activity.ProcessCompleted -= ActivityOnProcessCompleted;
            activity.DetailsVisibleChanged -= ActivityOnDetailsVisibleChanged;
            activity.IsCurrentChanged -= ActivityOnIsCurrentChanged;
            activity.IsCurrent = false;

            _eventPublisher.RemoveListener(activity);
        }

        private static string ReplaceMacrosForSoltaRexServerUrl(string originaValue)
        {
            var uriForSyncSerivce = ActivityBase.GlobalSettings["UFS"] as string;
            // A missing or non-string "UFS" setting throws, and a value that is not an absolute
            // URI makes the Uri constructor throw.
            if (uriForSyncSerivce == null)
            {
                throw new ApplicationException(Resources.ExceptionText_GlobalSettings_for_UrlForSyncService);
            }

            string urlD = new Uri(uriForSyncSerivce).Authority;
                            
            return originaValue.Replace("$(SoltaRexServerUrl)", string.Format("[{0}]", urlD));
        }

        /// <summary>
        /// true plays the system Beep sound, false the Hand sound; the call goes through the UI
        /// thread.
        /// </summary>
        protected void PlaySignal(bool isCompleted)
        {
            UpdateUi(delegate(object state)
            {
                if ((bool)state)
                {
                    SystemSounds.Beep.Play();
                }
                else
                {
                    SystemSounds.Hand.Play();
                }

            }, isCompleted);
        }
        
        protected void ResetLogDetails()
        {
            UpdateUi(delegate { logDetails.Clear(); }, null);
        }

        /// <summary>
        /// Empties the log once it reaches maxLength characters and writes a notice; the notice
        /// goes through LogMessage, which calls ClearLog again, but the log is then empty so it
        /// does not clear twice.
        /// </summary>
        protected void ClearLog(int maxLength)
        {
            UpdateUi(delegate
            {
                if (logDetails.TextLength >= maxLength)
                {
                    logDetails.Clear();
                    LogMessage("--El número de eventos recibido es muy grande, se ha truncado la bitácora --");
                }

            }, null);
        }

        /// <summary>
        /// Appends a green line. Like the other log helpers, it first trims the log and then puts a
        /// zero-length selection at the end, so the font and colour apply only to the appended
        /// text.
        /// </summary>
        protected void LogMessage(string message)
        {
            UpdateUi(delegate(object state)
            {
                ClearLog(MaxLengthForLog);

                logDetails.SelectionStart = logDetails.TextLength;
                logDetails.SelectionLength = 0;
                logDetails.SelectionFont = _fontNormal;
                logDetails.SelectionColor = Color.Green;
                logDetails.AppendText(state + Environment.NewLine);
                logDetails.ScrollToCaret();
            }, message);
        }

        /// <summary>
        /// Appends a black line; used for the start and end markers of a run.
        /// </summary>
        protected void LogAction(string action)
        {
            UpdateUi(delegate(object state)
            {
                ClearLog(MaxLengthForLog);

                logDetails.SelectionStart = logDetails.TextLength;
                logDetails.SelectionLength = 0;
                logDetails.SelectionFont = _fontNormal;
                logDetails.SelectionColor = Color.Black;
                logDetails.AppendText(state + Environment.NewLine);
                logDetails.ScrollToCaret();
            }, action);
        }

        /// <summary>
        /// Appends a dim grey line; used for finished work items.
        /// </summary>
        protected void LogResult(string result)
        {
            UpdateUi(delegate(object state)
            {
                ClearLog(MaxLengthForLog);

                logDetails.SelectionStart = logDetails.TextLength;
                logDetails.SelectionLength = 0;
                logDetails.SelectionFont = _fontNormal;
                logDetails.SelectionColor = Color.DimGray;
                logDetails.AppendText(state + Environment.NewLine);
                logDetails.ScrollToCaret();
            }, result);
        }

        /// <summary>
        /// Appends a red line and, unless the user has asked to cancel, marks the run as failed
        /// through IsFailed.
        /// </summary>
        protected void LogError(string error)
        {
            UpdateUi(delegate(object state)
            {
                if (!_cancelRequested)
                    IsFailed = true;
                ClearLog(MaxLengthForLog);

                logDetails.SelectionStart = logDetails.TextLength;
                logDetails.SelectionLength = 0;
                logDetails.SelectionFont = _fontNormal;
                logDetails.SelectionColor = Color.Red;
                logDetails.AppendText(state + Environment.NewLine);
                logDetails.ScrollToCaret();
            }, error);
        }

        /// <summary>
        /// Logs the message, then each inner exception in turn, one red line per level; for
        /// example, an exception with two nested causes writes three lines.
        /// </summary>
        protected void LogError(Exception exception)
        {
            LogError(exception.Message);
            if (exception.InnerException != null)
            {
                LogError(exception.InnerException);
            }
        }

        /// <summary>
        /// Appends a bold blue line; used for the support contacts.
        /// </summary>
        protected void LogInstrucctions(string message)
        {
            UpdateUi(delegate(object state)
            {
                ClearLog(MaxLengthForLog);

                logDetails.SelectionStart = logDetails.TextLength;
                logDetails.SelectionLength = 0;
                logDetails.SelectionFont = _fontBold;
                logDetails.SelectionColor = Color.Blue;
                logDetails.AppendText(state + Environment.NewLine);
                logDetails.ScrollToCaret();
            }, message);
        }

        /// <summary>
        /// Reads the "RMM" global setting and parses it by exact name into RunModes; a missing
        /// value throws ApplicationException, a name that does not match exactly makes Enum.Parse
        /// throw.
        /// </summary>
        protected RunModes RunMode
        {
            get
            {
                object runModeValue;
                ActivityBase.GlobalSettings.TryGetValue("RMM", out runModeValue);
                if (runModeValue == null)
                {
                    throw new ApplicationException(Resources.ExceptionText_GlobalSettings_for_RunMode);
                }
                return (RunModes) Enum.Parse(typeof (RunModes), (string) runModeValue, false);
            }
        }

        /// <summary>
        /// Any mode other than Standard and XmlEnviroment counts as testing: it forces details on,
        /// hides the auto-close box and disables auto-close.
        /// </summary>
        protected bool IsRunningInTestingMode
        {
            get
            {
                return RunMode != RunModes.Standard && RunMode != RunModes.XmlEnviroment;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// timer1 ticks every 1000 ms as set in the designer and is stopped when the run ends or
        /// fails, so the duration stops changing then.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DisplayTransferDurationValue();
        }

        /// <summary>
        /// Saves whether the per-file panel was visible, which MainForm_Load reads as
        /// DisplayDetails at the next start.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.DisplayDetails = detailsPanel.Visible;
            Settings.Default.Save();
        }


    }
}
