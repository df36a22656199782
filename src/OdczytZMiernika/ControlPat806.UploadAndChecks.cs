/*
 * Copies the form's configuration into the shared settingsData structure and sends it to the
 * selected meter. The other handlers here only enable or disable input controls. In
 * uploadButton_Click, SaveAutoConfiguration and SaveManualConfigurationClass run first. Dates,
 * printer flags and printer labels are then written straight into result sets, and whole program
 * blocks that were not clicked are removed. Next the completion and error handlers are attached,
 * SendStructure is called, and the editing UI is swapped for a progress panel. When the meter
 * reports that sending has finished, the success handler closes the parent form.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Meters.PAT.Enum;
using DaslFetcher.Structures;
using Reader5.OdczytZMiernika;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Reader5.OdczytZMiernika
{
    internal partial class ControlPat806 : baseControlReadFromMeter
    {
        /// <summary>
        /// Only the PAT806 and PAT805 model families get their settings filled and pruned here. For
        /// any other model, settingsData goes to SendStructure exactly as it already stands. Both
        /// event subscriptions are added on every call.
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {

            if (_selectedMeter.Model == Meter.MeterModel.PAT806 || _selectedMeter.Model == Meter.MeterModel.PAT806_KEYBOARD)
            {
                // The two save calls run before the direct writes and before the pruning. Whatever
                // they put into settingsData can still be overwritten below or removed along with
                // an unselected block.
                SaveAutoConfiguration(PreviousNode);

                SaveManualConfigurationClass();

                DaslFetcher.Structures.Base.ResultSet rs = new DaslFetcher.Structures.Base.ResultSet();
                // TryGetValue replaces the freshly created rs with the stored entry. So the key
                // must exist, and its entry must hold at least one result, or the next line fails.
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.DateTime.ToString(), out rs);
                // The parts are not zero-padded, so month 3 and day 5 give "-3-5" rather than
                // "-03-05". The time part is always fixed at midnight.
                rs.Results[0].Value = (this.buttonDataTime.Value.Year.ToString() + "-" + this.buttonDataTime.Value.Month.ToString() + "-" + this.buttonDataTime.Value.Day.ToString() + " 00:00:00");

                rs = new DaslFetcher.Structures.Base.ResultSet();
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.VoltageTest.ToString(), out rs);
                // This entry needs at least four results. Indexes 0 and 1 receive the barcode and
                // printer flags as the strings "true" or "false", and indexes 2 and 3 receive the
                // voltage and IEC button captions.
                if (this.BarcodeAktywny.Checked) rs.Results[0].Value = "true";
                else rs.Results[0].Value = "false";
                if (this.PrinterAktywny.Checked) rs.Results[1].Value = "true";
                else rs.Results[1].Value = "false";
                rs.Results[2].Value = this.buttonNapiecie.Text.ToString();
                rs.Results[3].Value = this.buttonIEC.Text.ToString();


                rs = new DaslFetcher.Structures.Base.ResultSet();
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.PrintSigns.ToString(), out rs);
                rs.Results[0].Value = this.Printer_CompanyName1.Text.ToString();
                rs.Results[1].Value = this.Printer_CompanyName2.Text.ToString();
                rs.Results[2].Value = this.Printer_Telefon.Text.ToString();
                // Index 3 holds a two-letter language code: "PL" when printerPL is checked,
                // otherwise "EN".
                if (this.printerPL.Checked) rs.Results[3].Value = "PL";
                else rs.Results[3].Value = "EN";

                // The capacity of 20 only serves as the loop bound. The list starts empty and is
                // filled to exactly 20 entries by the loop below.
                System.Collections.Generic.List<bool> content = new System.Collections.Generic.List<bool>(20);

                // ClickedNode is checked with it + 1, so node numbers are 1-based. For example,
                // ClickedNode {1, 3} marks content[0] and content[2] as true and the other 18 as
                // false.
                for (int it = 0; it < content.Capacity; it++)
                    if (ClickedNode.Contains(it + 1)) content.Add(true);
                    else content.Add(false);

                for (int it = 0; it < content.Capacity; it++)
                {                  
                    if (!content[it])
                    {
                        // Each of the 20 blocks covers 39 consecutive enum values starting at
                        // Timer1_Timer. For it = 2 the block starts at Timer1_Timer + 78, and the
                        // inner loop removes +78 through +116. This relies on the enum listing
                        // every block's members contiguously in that order.
                        SettingsEnumPAT806 SEP806 = (SettingsEnumPAT806)((it * 39) + (int)SettingsEnumPAT806.Timer1_Timer);
                        for(int j = 0; j < 39; j++)
                        {
                            // Keys are matched by enum name. An offset that is not a defined
                            // member would turn into a numeric string, which would not match any
                            // name key.
                            settingsData.Structure[0].Remove(((SettingsEnumPAT806)((int)SEP806 + j)).ToString());
                        }
                    }
                }
            }
            else if (_selectedMeter.Model == Meter.MeterModel.PAT805 || _selectedMeter.Model == Meter.MeterModel.PAT805_KEYBOARD || _selectedMeter.Model == Meter.MeterModel.PAT805_PRO)
            {
                // Same sequence as the PAT806 branch. The DateTime, VoltageTest and PrintSigns
                // keys still come from SettingsEnumPAT806 names, so the PAT805 structure must use
                // those same key names.
                SaveAutoConfiguration(PreviousNode);

                SaveManualConfigurationClass();

                DaslFetcher.Structures.Base.ResultSet rs = new DaslFetcher.Structures.Base.ResultSet();
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.DateTime.ToString(), out rs);
                rs.Results[0].Value = (this.buttonDataTime.Value.Year.ToString() + "-" + this.buttonDataTime.Value.Month.ToString() + "-" + this.buttonDataTime.Value.Day.ToString() + " 00:00:00");

                rs = new DaslFetcher.Structures.Base.ResultSet();
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.VoltageTest.ToString(), out rs);
                if (this.BarcodeAktywny.Checked) rs.Results[0].Value = "true";
                else rs.Results[0].Value = "false";
                if (this.PrinterAktywny.Checked) rs.Results[1].Value = "true";
                else rs.Results[1].Value = "false";
                rs.Results[2].Value = this.buttonNapiecie.Text.ToString();
                rs.Results[3].Value = this.buttonIEC.Text.ToString();


                rs = new DaslFetcher.Structures.Base.ResultSet();
                settingsData.Structure[0].TryGetValue(SettingsEnumPAT806.PrintSigns.ToString(), out rs);
                rs.Results[0].Value = this.Printer_CompanyName1.Text.ToString();
                rs.Results[1].Value = this.Printer_CompanyName2.Text.ToString();
                rs.Results[2].Value = this.Printer_Telefon.Text.ToString();
                if (this.printerPL.Checked) rs.Results[3].Value = "PL";
                else rs.Results[3].Value = "EN";

                System.Collections.Generic.List<bool> content = new System.Collections.Generic.List<bool>(20);

                for (int it = 0; it < content.Capacity; it++)
                    if (ClickedNode.Contains(it + 1)) content.Add(true);
                    else content.Add(false);

                for (int it = 0; it < content.Capacity; it++)
                {
                    if (!content[it])
                    {
                        // PAT805 blocks are 24 enum values wide, starting at its own Timer1_Timer.
                        // For it = 1, the removed keys run from Timer1_Timer + 24 through + 47.
                        SettingsEnumPAT805 SEP805 = (SettingsEnumPAT805)((it * 24) + (int)SettingsEnumPAT805.Timer1_Timer);
                        for (int j = 0; j < 24; j++)
                        {
                            settingsData.Structure[0].Remove(((SettingsEnumPAT805)((int)SEP805 + j)).ToString());
                        }
                    }
                }
            }

            // The handlers are attached before SendStructure, so completion or error events raised
            // during the send are caught.
            _selectedMeter.SendingStructureFinished += new System.EventHandler(_selectedMeter_SendingStructureFinished);
            _selectedMeter.OperationError += new System.EventHandler<DaslFetcher.Meters.OperationErrorEventArgs>(OnOperationError);

            _selectedMeter.SendStructure(settingsData);

            // Hiding the navigator and uploadButton removes the way to edit or start another
            // upload while the progress panel is shown.
            this.Genenral_Navigator.Visible = false;
            this.uploadButton.Visible = false;

            // Both progress texts are looked up through _lang under the controlSearchMeter
            // section.
            progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSendConfiguration", "Text", "labelSConfiguration"), _lang.ReadStringFromValue("controlSearchMeter", "labelSendConfiguration", "Text2", "labelSConfiguration"), true, 2);
            progressControl.Visible = true;

        }

        /// <summary>
        /// Shows the success text, blocks the calling thread for 500 ms so it stays visible, then
        /// closes the parent form. The parent must be a frmReadFromMeter, or the cast throws.
        /// </summary>
        private void _selectedMeter_SendingStructureFinished(object sender, System.EventArgs args)
        {
            progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSendConfigurationOK", "Text", "labelSendConfigurationOK"), false, 1);
            System.Threading.Thread.Sleep(500);
            ((frmReadFromMeter)this.Parent).Close();
        }

        /// <summary>
        /// Runs on every change of this radio button, checked or unchecked. Each time it sets the
        /// date to today at midnight and locks the picker.
        /// </summary>
        private void RadioButtonAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonDataTime.Value = DateTime.Now.Date;
            this.buttonDataTime.Enabled = false;
        }

        /// <summary>
        /// Only enables the picker. The value left by the automatic mode stays until the user
        /// changes it.
        /// </summary>
        private void RadioButtonManual_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonDataTime.Enabled = true;
        }

        /// <summary>
        /// Flips Enabled instead of reading the checkbox state. So the time field matches its
        /// checkbox only if the two started in matching states, since each change event toggles it
        /// exactly once.
        /// </summary>
        private void Manual_time_limit_RPE_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_Time_RPE.Enabled == true) this.Manual_Time_RPE.Enabled = false;
            else { this.Manual_Time_RPE.Enabled = true; }
        }

        /// <summary>
        /// Same toggle rule: Manual_Riso_Time flips on every change of its checkbox.
        /// </summary>
        private void Manual_Riso_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_Riso_Time.Enabled == true) this.Manual_Riso_Time.Enabled = false;
            else { this.Manual_Riso_Time.Enabled = true; }
        }

        /// <summary>
        /// Toggles the L-N/PE insulation time field using the same flip rule.
        /// </summary>
        private void Manual_Riso_TimeLnPe_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_Riso_TimeLnPe.Enabled == true) this.Manual_Riso_TimeLnPe.Enabled = false;
            else { this.Manual_Riso_TimeLnPe.Enabled = true; }
        }

        /// <summary>
        /// Toggles the L-N/S insulation time field using the same flip rule.
        /// </summary>
        private void Manual_Riso_TimeLnS_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_Riso_TimeLnS.Enabled == true) this.Manual_Riso_TimeLnS.Enabled = false;
            else { this.Manual_Riso_TimeLnS.Enabled = true; }
        }

        /// <summary>
        /// Toggles the PE/S insulation time field using the same flip rule.
        /// </summary>
        private void Manual_Riso_TimePeS_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_Riso_TimePeS.Enabled == true) this.Manual_Riso_TimePeS.Enabled = false;
            else { this.Manual_Riso_TimePeS.Enabled = true; }
        }

        /// <summary>
        /// Flips the ISUB time field once per change event.
        /// </summary>
        private void Manual_ISUB_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_ISUB_Time.Enabled == true) this.Manual_ISUB_Time.Enabled = false;
            else { this.Manual_ISUB_Time.Enabled = true; }
        }

        /// <summary>
        /// Flips the IPE time field once per change event.
        /// </summary>
        private void Manual_IPE_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_IPE_Time.Enabled == true) this.Manual_IPE_Time.Enabled = false;
            else { this.Manual_IPE_Time.Enabled = true; }
        }

        /// <summary>
        /// Flips Manual_IDELTA_Time; the handler name and the control name differ in spelling.
        /// </summary>
        private void Manual_IDELT_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_IDELTA_Time.Enabled == true) this.Manual_IDELTA_Time.Enabled = false;
            else { this.Manual_IDELTA_Time.Enabled = true; }
        }

        /// <summary>
        /// Flips the IT time field once per change event.
        /// </summary>
        private void Manual_IT_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_IT_Time.Enabled == true) this.Manual_IT_Time.Enabled = false;
            else { this.Manual_IT_Time.Enabled = true; }
        }

        /// <summary>
        /// Flips the POWER time field once per change event.
        /// </summary>
        private void Manual_POWER_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_POWER_Time.Enabled == true) this.Manual_POWER_Time.Enabled = false;
            else { this.Manual_POWER_Time.Enabled = true; }
        }

        /// <summary>
        /// Flips the IP time field once per change event.
        /// </summary>
        private void Manual_IP_Time_Limit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Manual_IP_Time.Enabled == true) this.Manual_IP_Time.Enabled = false;
            else { this.Manual_IP_Time.Enabled = true; }
        }

        // checkboxy aktywujące odpowiednie Pomiary
        #region CheckBoxChange
        private void Auto_RPE_Check_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the manual toggles, the Auto handlers set Enabled directly from Checked, so
            // repeated events cannot drift out of step.
            if (Auto_RPE_Check.Checked == true)
            {
                this.Auto_RPE_Limit.Enabled = true;
                this.Auto_RPE_Time.Enabled = true;
                this.Auto_RPE_Inom.Enabled = true;
            }
            else
            {
                this.Auto_RPE_Limit.Enabled = false;
                this.Auto_RPE_Time.Enabled = false;
                this.Auto_RPE_Inom.Enabled = false;
            }
        }

        private void Auto_RISO_Check_CheckedChanged(object sender, EventArgs e)
        {
            // Single RISO and triple RISO3x are mutually exclusive. Checking this box clears the
            // other one.
            if (Auto_RISO_Check.Checked == true)
            {
                Auto_RISO3x_Check.Checked = false;
                // The direct call makes sure the RISO3x fields are disabled even if clearing the
                // box raised no event. That handler runs its else branch and does not call back
                // here, so there is no loop.
                this.Auto_RISO3x_Check_CheckedChanged(sender, e);
                this.Auto_RISO_Limit.Enabled = true;
                this.Auto_RISO_Time.Enabled = true;
                this.Auto_RISO_Unom.Enabled = true;
            }
            else
            {
                this.Auto_RISO_Limit.Enabled = false;
                this.Auto_RISO_Time.Enabled = false;
                this.Auto_RISO_Unom.Enabled = false;
            }
        }

        private void Auto_RISO3x_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_RISO3x_Check.Checked == true)
            {
                Auto_RISO_Check.Checked = false;
                // Mirror of the RISO case: clearing RISO and running its handler disables the
                // single-test fields. Its else branch does not call back, so the two handlers
                // cannot recurse.
                this.Auto_RISO_Check_CheckedChanged(sender, e);
                this.Auto_RISO3x_LimitLnPe.Enabled = true;
                this.Auto_RISO3x_TimeLnPe.Enabled = true;
                this.Auto_RISO3x_LimitLnS.Enabled = true;
                this.Auto_RISO3x_TimeLnS.Enabled = true;
                this.Auto_RISO3x_LimitPeS.Enabled = true;
                this.Auto_RISO3x_TimePeS.Enabled = true;
                this.Auto_RISO3x_Unom.Enabled = true;
            }
            else
            {
                this.Auto_RISO3x_LimitLnPe.Enabled = false;
                this.Auto_RISO3x_TimeLnPe.Enabled = false;
                this.Auto_RISO3x_LimitLnS.Enabled = false;
                this.Auto_RISO3x_TimeLnS.Enabled = false;
                this.Auto_RISO3x_LimitPeS.Enabled = false;
                this.Auto_RISO3x_TimePeS.Enabled = false;
                this.Auto_RISO3x_Unom.Enabled = false;
            }
        }

        /// <summary>
        /// ISUB has a limit and a time; both follow the checkbox.
        /// </summary>
        private void Auto_ISUB_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_ISUB_Check.Checked == true)
            {
                this.Auto_ISUB_Limit.Enabled = true;
                this.Auto_ISUB_Time.Enabled = true;
            }
            else
            {
                this.Auto_ISUB_Limit.Enabled = false;
                this.Auto_ISUB_Time.Enabled = false;
            }
        }

        private void Auto_IPE_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_IPE_Check.Checked == true)
            {
                this.Auto_IPE_Limit.Enabled = true;
                this.Auto_IPE_Time.Enabled = true;
            }
            else
            {
                this.Auto_IPE_Limit.Enabled = false;
                this.Auto_IPE_Time.Enabled = false;
            }
        }

        private void Auto_IDELTA_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_IDELTA_Check.Checked == true)
            {
                this.Auto_IDELTA_Limit.Enabled = true;
                this.Auto_IDELTA_Time.Enabled = true;
            }
            else
            {
                this.Auto_IDELTA_Limit.Enabled = false;
                this.Auto_IDELTA_Time.Enabled = false;
            }
        }

        private void Auto_IT_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_IT_Check.Checked == true)
            {
                this.Auto_IT_Limit.Enabled = true;
                this.Auto_IT_Time.Enabled = true;
            }
            else
            {
                this.Auto_IT_Limit.Enabled = false;
                this.Auto_IT_Time.Enabled = false;
            }
        }

        /// <summary>
        /// IL enables a limit and a time, just like IP below.
        /// </summary>
        private void Auto_IL_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_IL_Check.Checked == true)
            {
                this.Auto_IL_Limit.Enabled = true;
                this.Auto_IL_Time.Enabled = true;
            }
            else
            {
                this.Auto_IL_Limit.Enabled = false;
                this.Auto_IL_Time.Enabled = false;
            }
        }

        private void Auto_IP_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_IP_Check.Checked == true)
            {
                this.Auto_IP_Limit.Enabled = true;
                this.Auto_IP_Time.Enabled = true;
            }
            else
            {
                this.Auto_IP_Limit.Enabled = false;
                this.Auto_IP_Time.Enabled = false;
            }
        }

        /// <summary>
        /// UR and UP each have only a limit field to enable.
        /// </summary>
        private void Auto_UR_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_UR_Check.Checked == true)
                this.Auto_UR_Limit.Enabled = true;
            else
                this.Auto_UR_Limit.Enabled = false;
        }

        private void Auto_UP_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_UP_Check.Checked == true)
                this.Auto_UP_Limit.Enabled = true;
            else
                this.Auto_UP_Limit.Enabled = false;
        }

        /// <summary>
        /// POWER has only a time field and no limit.
        /// </summary>
        private void Auto_POWER_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_POWER_Check.Checked == true)
                this.Auto_POWER_Time.Enabled = true;
            else
                this.Auto_POWER_Time.Enabled = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose call, and only when it exists.
            // base.Dispose then runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
