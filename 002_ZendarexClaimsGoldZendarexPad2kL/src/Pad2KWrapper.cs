/*
 * The core of the launcher. It hosts the PAD2000 control (AxPad2000) on a form of its own STA
 * thread and runs one of the control's dialogs: the model option (car equipment) dialog, the
 * graphical parts selection, or the ID block code dialog. What the model option dialog changes is
 * written back into the assessment's calculation. The dialogs open only when the control answers
 * that it is licensed; where a dialog's result is asked for and there is none, it throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxPAD2000Lib;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Newtonsoft.Json;
using ZendarexClaimsGold.ZendarexLogManager;

namespace ZendarexClaimsGold.ZendarexPad2kLauncher
{
    public class Pad2KWrapper
    {
        private const string LogDirName = "ZendarexPenStation";
        private const string LogFileName = "ZendarexPad2kLauncher.log";
        private const string LicenceModule = "PAD2000";
        private const short IdBlockCodeUserData = 1;

        /// <summary>
        /// Car equipment: the model options of the first calculation go through the control's option
        /// dialog and, unless read-only, come back as the calculation's model options.
        /// </summary>
        public string LaunchModelOptionSelection(AssessmentDocument assessmentDocument, bool readOnly)
        {
            new SalvagePartSynchroniser().StoreSalvageParts(assessmentDocument);

            Assessment assessment = (Assessment)assessmentDocument.Root;
            Calculation calculation = assessment.DamageEstimate.Calculation[0];
            StringBuilder initialOptions = new StringBuilder();
            foreach (ModelOption option in calculation.ModelOption)
                initialOptions.Append(option.Code);

            string options = initialOptions.ToString();
            RunOnPad(readOnly, false, delegate(AxPad2000 pad)
            {
                options = GetModelOptions(pad, initialOptions.ToString(), assessment.DamageEstimate.Model.ManufDatCode);
            });

            if (!readOnly && options != initialOptions.ToString())
            {
                calculation.ModelOption.Clear();
                for (int i = 0; i + 2 <= options.Length; i += 2)
                    ((ModelOption)calculation.AddAssociated("ModelOption")).Code = options.Substring(i, 2);
            }
            return options;
        }

        /// <summary>
        /// Car equipment by model code: "manufDatCode|manufacturerName"; returns the chosen options.
        /// </summary>
        public string LaunchModelOptionSelection(string manufModel, bool readOnly)
        {
            string manufDatCode = manufModel.Split('|')[0];
            string options = null;
            if (!RunOnPad(readOnly, false, delegate(AxPad2000 pad) { options = GetModelOptions(pad, string.Empty, manufDatCode); }))
                throw new InvalidOperationException("PAD2000 is not licensed");
            return options;
        }

        /// <summary>
        /// Graphics: the pad of the assessment's model, open until the user closes it.
        /// </summary>
        public void LaunchPad2KThread(AssessmentDocument assessmentDocument, bool readOnly)
        {
            string manufDatCode = ((Assessment)assessmentDocument.Root).DamageEstimate.Model.ManufDatCode;
            RunOnPad(readOnly, true, delegate(AxPad2000 pad)
            {
                pad.LoadData(manufDatCode.Substring(0, 2), manufDatCode.Substring(2));
                pad.ShowPad();
            });
        }

        /// <summary>
        /// Graphics by input file: the pad reads the input file (the bytes of inputFileJson) and
        /// writes its output file, whose bytes come back in the same form.
        /// </summary>
        public string LaunchPad2KThread(string inputFileJson, bool readOnly)
        {
            string inputFile = Path.GetTempFileName();
            string outputFile = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(inputFile, JsonConvert.DeserializeObject<byte[]>(string.Format("\"{0}\"", inputFileJson)));
                File.Delete(outputFile);
                if (!RunOnPad(readOnly, true, delegate(AxPad2000 pad)
                {
                    pad.InputFile = inputFile;
                    pad.OutputFile = outputFile;
                    pad.ShowPad();
                }))
                    throw new InvalidOperationException("PAD2000 is not licensed");
                return Convert.ToBase64String(File.ReadAllBytes(outputFile));
            }
            finally
            {
                File.Delete(inputFile);
                File.Delete(outputFile);
            }
        }

        /// <summary>
        /// ID block codes: the control's own dialog, which keeps them with its user data.
        /// </summary>
        public void LaunchIdBlockCodeDialog(AssessmentDocument assessmentDocument, bool readOnly)
        {
            RunOnPad(readOnly, false, delegate(AxPad2000 pad) { pad.EditUserData(IdBlockCodeUserData); });
        }

        private static string GetModelOptions(AxPad2000 pad, string initialOptions, string manufDatCode)
        {
            return pad.GetAV(initialOptions, 0, (short)PAD2000Lib.enumModelOptionDlgTestLevel.Check_at_Once, true, false, false,
                manufDatCode.Substring(0, 2), manufDatCode.Substring(2));
        }

        /// <summary>
        /// Shows the control on a form and runs the dialog once the form is shown; the form closes
        /// when the dialog returns or, for the pad itself (untilPadDestroyed), when the user closes
        /// the pad. Returns false, showing no dialog, when the control is not licensed.
        /// </summary>
        private bool RunOnPad(bool readOnly, bool untilPadDestroyed, Action<AxPad2000> dialog)
        {
            bool licensed = false;
            Exception error = null;
            Thread thread = new Thread(delegate()
            {
                try
                {
                    using (Form form = new Form())
                    using (AxPad2000 pad = new AxPad2000())
                    {
                        ((ISupportInitialize)pad).BeginInit();
                        pad.Dock = DockStyle.Fill;
                        form.Controls.Add(pad);
                        ((ISupportInitialize)pad).EndInit();
                        form.Text = "PAD2000";
                        pad.PadDestroyed += delegate(object sender, _DPad2000Events_PadDestroyedEvent e)
                        {
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        };
                        form.Shown += delegate(object sender, EventArgs e)
                        {
                            try
                            {
                                pad.ReadOnly = readOnly;
                                licensed = pad.GetLicence(LicenceModule);
                                LogWritter.WriteMessage("AxPad2000 licensed = " + licensed, LogDirName, LogFileName);
                                if (licensed)
                                    dialog(pad);
                                if (licensed && untilPadDestroyed)
                                    return;
                            }
                            catch (Exception ex)
                            {
                                error = ex;
                            }
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        };
                        Application.Run(form);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new ApplicationException("AxPad2000 failed: " + error.Message, error);
            return licensed;
        }
    }
}
