/*
 * One line of the details panel: a work item's file name, an icon for its state, the state's text
 * and its progress. MainForm names each control after the work item's FileKey.
 */
using System.Drawing;
using System.Windows.Forms;
using FentaRel.Model;
using FentaRel.Properties;

namespace FentaRel
{
    public class ActivityDetailsControl : UserControl
    {
        private readonly PictureBox _stateImage = new PictureBox();
        private readonly Label _fileName = new Label();
        private readonly Label _stateDetails = new Label();
        private readonly ProgressBar _progress = new ProgressBar();

        public ActivityDetailsControl()
        {
            Size = new Size(340, 40);
            _stateImage.SetBounds(2, 4, 16, 16);
            _fileName.SetBounds(22, 4, 316, 14);
            _fileName.Font = new Font(Font, FontStyle.Bold);
            _stateDetails.SetBounds(22, 22, 200, 14);
            _progress.SetBounds(226, 22, 112, 12);
            Controls.AddRange(new Control[] {_stateImage, _fileName, _stateDetails, _progress});
        }

        public void SetupWorkItem(WorkItem workItem)
        {
            _fileName.Text = workItem.FileName;
            SetupWorkItemState(workItem);
        }

        public void SetupWorkItemState(WorkItem workItem)
        {
            ProcessState state = workItem.CurrentState;
            _stateImage.Image = GetStateImage(state.JobStatus);
            _stateDetails.Text = string.Format(state.Details ?? string.Empty, workItem.FileName);
            _progress.Value = state.PctCompleted;
        }

        private static Image GetStateImage(JobStatuses jobStatus)
        {
            switch (jobStatus)
            {
                case JobStatuses.QuevedForCheckSum:
                    return Resources.Doc_clock16;
                case JobStatuses.Synchonizing:
                    return Resources.Doc_Refresh16;
                case JobStatuses.Outdated:
                    return Resources.Doc_PendingToDownload16;
                case JobStatuses.Downloading:
                    return Resources.Doc_download16;
                case JobStatuses.Synchronized:
                case JobStatuses.Downloaded:
                    return Resources.Doc_ok16;
                case JobStatuses.Failed:
                    return Resources.Doc_error16;
                default:
                    return Resources.Doc16;
            }
        }
    }
}
