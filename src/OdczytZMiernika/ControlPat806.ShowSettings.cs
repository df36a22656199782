/*
 * Loads stored meter settings into the controls of a settings screen and, for some models, builds
 * a numbered tree view. The two auto methods walk a run of consecutive enum values starting at a
 * given member. They look each value's name up in the first dictionary of settingsData.Structure
 * and fill the matching test group from the positional Results list. ManualSettings and
 * GeneralSettings instead receive one ResultSet together with its key. All four read shared state:
 * settingsData, _selectedMeter.Model and the form's controls. Each NumericUpDown Minimum is raised
 * before its Value is assigned, so an assigned value is checked against the new bound.
 */
using DaslFetcher.Meters;
using DaslFetcher.Meters.PAT.Enum;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using Newtonsoft.Json;
using PopupControl;
using Reader5;
using Reader5.OdczytZMiernika;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Reader5.OdczytZMiernika
{
    partial class ControlPat806 : baseControlReadFromMeter
    {
        /// <summary>
        /// Adds 20 top-level nodes labelled 1 to 20, each with three children labelled "Class 1" to
        /// "Class 3", for 80 nodes in all. It does this only for the five models tested below; for
        /// any other model the tree is left as it was.
        /// </summary>
        private void generateTreeView(Meter.MeterModel model)
        {
            // The model check is an explicit list, so a newly supported model gets no tree until
            // it is added here.
            if (model == Meter.MeterModel.PAT_61850 || model == Meter.MeterModel.PAT_707 || model == Meter.MeterModel.PAT_PQM || model == Meter.MeterModel.PAT_IPG || model == Meter.MeterModel.PAT_850)
            {
                // BeginUpdate and EndUpdate wrap all 80 additions, so the tree is redrawn once at
                // the end rather than after every node.
                AutoTreeView.BeginUpdate();
                for (int i = 0; i < 20; i++)
                {
                    // Nodes[i] on the next lines refers to the node just added only if the tree is
                    // empty when the loop starts; otherwise the children would go under nodes that
                    // were already there.
                    AutoTreeView.Nodes.Add((i + 1).ToString());
                    AutoTreeView.Nodes[i].Nodes.Add("Class 1");
                    AutoTreeView.Nodes[i].Nodes.Add("Class 2");
                    AutoTreeView.Nodes[i].Nodes.Add("Class 3");
                }
                AutoTreeView.EndUpdate();
            }

        }

        /// <summary>
        /// Fills the automatic-sequence controls from up to 13 consecutive members of
        /// SettingsEnumPAT806, starting at startenum. Each group's panel is made visible only when
        /// its key exists in settingsData.Structure[0], so groups whose keys are absent keep their
        /// current visibility.
        /// </summary>
        private void AutoSettigs(SettingsEnumPAT806 startenum)
        {
            // The 13 iterations rely on the enum members for one sequence being declared next to
            // each other. For example, with i = 4 the key looked up is the name of the member four
            // places after startenum.
            for (int i = 0; i < 13; i++)
            {
                // The new ResultSet is replaced by the out argument of TryGetValue, so its value
                // is never read.
                ResultSet result = new ResultSet();
                // A missing key is skipped without error, which is how parts of the sequence that
                // are not in the stored data are left hidden.
                if (settingsData.Structure[0].TryGetValue(((SettingsEnumPAT806)startenum + i).ToString(), out result))
                {
                    // The test kind is the fourth underscore-separated part of the enum name. The
                    // name must therefore contain at least three underscores, or indexing [3]
                    // throws IndexOutOfRangeException.
                    String parsed = ((SettingsEnumPAT806)startenum + i).ToString().Split('_')[3];
                    // Matching is case-sensitive and uses these exact spellings, such as "Ip",
                    // "Ur" and "Up". They differ from the upper-case tokens used in
                    // ManualSettings. A token not listed here is ignored.
                    switch (parsed)
                    {
                        case "RLN":
                            Auto_RLN.Visible = true;
                            // Results[0] is the on/off flag for the test. Only the exact string
                            // "true" counts as on, so "True" or an empty string leaves the check
                            // box cleared.
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RLN_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RLN_Check.Checked = false;
                            }

                            break;
                        case "RPE":
                            Auto_RPE.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RPE_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RPE_Check.Checked = false;
                                Auto_RPE_Limit.Enabled = false;
                                Auto_RPE_Time.Enabled = false;
                                Auto_RPE_Inom.Enabled = false;
                            }
                            // Convert.ToDecimal parses with the current culture. A value outside
                            // the control's Minimum to Maximum range makes NumericUpDown throw
                            // ArgumentOutOfRangeException.
                            Auto_RPE_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_RPE_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            // Translates the stored current code into the text shown in the combo
                            // box. For example, "I_25A_3p" becomes "25A 3p". An unknown code
                            // leaves the previous text in place.
                            switch (result.Results[3].Value)
                            {
                                case "I_200mA":
                                    Auto_RPE_Inom.Text = "0.2A";
                                    break;
                                case "I_10A_2p":
                                    Auto_RPE_Inom.Text = "10A 2p";
                                    break;
                                case "I_10A_3p":
                                    Auto_RPE_Inom.Text = "10A 3p";
                                    break;
                                case "I_10A_4p":
                                    Auto_RPE_Inom.Text = "10A 4p";
                                    break;
                                case "I_25A_2p":
                                    Auto_RPE_Inom.Text = "25A 2p";
                                    break;
                                case "I_25A_3p":
                                    Auto_RPE_Inom.Text = "25A 3p";
                                    break;
                                case "I_25A_4p":
                                    Auto_RPE_Inom.Text = "25A 4p";
                                    break;
                            }
                            break;
                        case "RISO":
                            Auto_RISO.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RISO_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RISO_Check.Checked = false;
                                Auto_RISO_Limit.Enabled = false;
                                Auto_RISO_Time.Enabled = false;
                                Auto_RISO_Unom.Enabled = false;
                            }
                            // The RISO layout is flag, limit, time and nominal voltage at Results
                            // 0 to 3. The voltage text is copied unchanged, unlike the mapped
                            // current codes of RPE.
                            Auto_RISO_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_RISO_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            Auto_RISO_Unom.Text = result.Results[3].Value;
                            break;
                        // RISO3x stores three limit and time pairs at Results 1 to 6, for the
                        // LN-PE, LN-S and PE-S measurements, followed by the voltage at
                        // Results[7]. That is eight entries in all.
                        case "RISO3x":
                            Auto_RISO3x.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RISO3x_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RISO3x_Check.Checked = false;
                                Auto_RISO3x_LimitLnPe.Enabled = false;
                                Auto_RISO3x_TimeLnPe.Enabled = false;
                                Auto_RISO3x_LimitLnS.Enabled = false;
                                Auto_RISO3x_TimeLnS.Enabled = false;
                                Auto_RISO3x_LimitPeS.Enabled = false;
                                Auto_RISO3x_TimePeS.Enabled = false;
                                Auto_RISO3x_Unom.Enabled = false;
                            }
                            Auto_RISO3x_LimitLnPe.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_RISO3x_TimeLnPe.Value = Convert.ToDecimal(result.Results[2].Value);
                            Auto_RISO3x_LimitLnS.Value = Convert.ToDecimal(result.Results[3].Value);
                            Auto_RISO3x_TimeLnS.Value = Convert.ToDecimal(result.Results[4].Value);
                            Auto_RISO3x_LimitPeS.Value = Convert.ToDecimal(result.Results[5].Value);
                            Auto_RISO3x_TimePeS.Value = Convert.ToDecimal(result.Results[6].Value);
                            Auto_RISO3x_Unom.Text = result.Results[7].Value;
                            break;

                        // The ISUB, IPE, IDELTA, IT, IL and Ip groups share one layout: the flag
                        // at Results[0], the limit at Results[1] and the time at Results[2].
                        case "ISUB":
                            Auto_ISUB.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_ISUB_Check.Checked = true;
                            }
                            else
                            {
                                Auto_ISUB_Check.Checked = false;
                                Auto_ISUB_Limit.Enabled = false;
                                Auto_ISUB_Time.Enabled = false;
                            }
                            Auto_ISUB_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_ISUB_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IPE":
                            Auto_IPE.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IPE_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IPE_Check.Checked = false;
                                Auto_IPE_Limit.Enabled = false;
                                Auto_IPE_Time.Enabled = false;
                            }
                            Auto_IPE_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IPE_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IDELTA":
                            Auto_IDELTA.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IDELTA_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IDELTA_Check.Checked = false;
                                Auto_IDELTA_Limit.Enabled = false;
                                Auto_IDELTA_Time.Enabled = false;
                            }
                            Auto_IDELTA_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IDELTA_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IT":
                            Auto_IT.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IT_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IT_Check.Checked = false;
                                Auto_IT_Limit.Enabled = false;
                                Auto_IT_Time.Enabled = false;
                            }
                            Auto_IT_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IT_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IL":
                            Auto_IL.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IL_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IL_Check.Checked = false;
                                Auto_IL_Limit.Enabled = false;
                                Auto_IL_Time.Enabled = false;
                            }
                            Auto_IL_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IL_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "Ip":
                            Auto_IP.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IP_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IP_Check.Checked = false;
                                Auto_IP_Limit.Enabled = false;
                                Auto_IP_Time.Enabled = false;
                            }
                            Auto_IP_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IP_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        // Ur and Up carry only a flag and a limit, so Results[1] is the last entry
                        // that is read.
                        case "Ur":
                            Auto_UR.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_UR_Check.Checked = true;
                            }
                            else
                            {
                                Auto_UR_Check.Checked = false;
                                Auto_UR_Limit.Enabled = false;
                            }
                            Auto_UR_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            break;
                        case "Up":
                            Auto_UP.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_UP_Check.Checked = true;
                            }
                            else
                            {
                                Auto_UP_Check.Checked = false;
                                Auto_UP_Limit.Enabled = false;
                            }
                            Auto_UP_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            break;
                        // The "S" token drives the POWER group. Its only numeric entry is a time,
                        // at Results[1], and there is no limit.
                        case "S":
                            Auto_POWER.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_POWER_Check.Checked = true;
                            }
                            else
                            {
                                Auto_POWER_Check.Checked = false;
                                Auto_POWER_Time.Enabled = false;
                            }
                            Auto_POWER_Time.Value = Convert.ToDecimal(result.Results[1].Value);

                            break;
                    }
                }
            }

        }
        /// <summary>
        /// Fills the same automatic controls from up to 8 consecutive members of
        /// SettingsEnumPAT805. It uses the same key lookup and fourth-token parsing as AutoSettigs,
        /// and it handles only the RLN, RPE, RISO, ISUB, IPE, IDELTA, IT and S groups. It adds
        /// PAT_IPG trimming of the combo box lists and raises the minimum time for ISUB and IT.
        /// </summary>
        private void AutoSettingsPAT805(SettingsEnumPAT805 startenum)
        {
            for (int i = 0; i < 8; i++)
            {
                ResultSet result = new ResultSet();
                // Enum arithmetic on startenum gives the i-th following member. Its name is used
                // both as the dictionary key and as the source of the test token.
                if (settingsData.Structure[0].TryGetValue(((SettingsEnumPAT805)startenum + i).ToString(), out result))
                {
                    String parsed = ((SettingsEnumPAT805)startenum + i).ToString().Split('_')[3];
                    switch (parsed)
                    {
                        case "RLN":
                            Auto_RLN.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RLN_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RLN_Check.Checked = false;
                            }

                            break;
                        case "RPE":
                            Auto_RPE.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RPE_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RPE_Check.Checked = false;
                                Auto_RPE_Limit.Enabled = false;
                                Auto_RPE_Time.Enabled = false;
                                Auto_RPE_Inom.Enabled = false;
                            }
                            Auto_RPE_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_RPE_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            // For PAT_IPG, entries are removed at index 1 until one is left, so
                            // only the first current option remains. This runs before the text is
                            // chosen from Results[3].
                            if (_selectedMeter.Model == Meter.MeterModel.PAT_IPG)
                            {
                                // The loop stops at exactly one item, so it assumes the list
                                // starts with at least one item. Each pass removes the second
                                // entry.
                                while (Auto_RPE_Inom.Items.Count != 1)
                                {
                                    Auto_RPE_Inom.Items.RemoveAt(1);
                                }
                            }
                            switch (result.Results[3].Value)
                            {
                                case "I_200mA":
                                    Auto_RPE_Inom.Text = "0.2A";
                                    break;
                                case "I_10A_2p":
                                    Auto_RPE_Inom.Text = "10A 2p";
                                    break;
                                case "I_10A_3p":
                                    Auto_RPE_Inom.Text = "10A 3p";
                                    break;
                                case "I_10A_4p":
                                    Auto_RPE_Inom.Text = "10A 4p";
                                    break;
                                case "I_25A_2p":
                                    Auto_RPE_Inom.Text = "25A 2p";
                                    break;
                                case "I_25A_3p":
                                    Auto_RPE_Inom.Text = "25A 3p";
                                    break;
                                case "I_25A_4p":
                                    Auto_RPE_Inom.Text = "25A 4p";
                                    break;
                            }
                            break;
                        case "RISO":
                            Auto_RISO.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_RISO_Check.Checked = true;
                            }
                            else
                            {
                                Auto_RISO_Check.Checked = false;
                                Auto_RISO_Limit.Enabled = false;
                                Auto_RISO_Time.Enabled = false;
                                Auto_RISO_Unom.Enabled = false;
                            }
                            Auto_RISO_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_RISO_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            // Here the voltage text is assigned before the list is trimmed, which
                            // is the opposite order to the RPE current list above.
                            Auto_RISO_Unom.Text = result.Results[3].Value;
                            // For PAT_IPG, entries are removed at index 0 until one is left, so
                            // the RISO voltage list keeps its last option, whereas the RPE list
                            // keeps its first.
                            if (_selectedMeter.Model == Meter.MeterModel.PAT_IPG)
                            {
                                while (Auto_RISO_Unom.Items.Count != 1)
                                {
                                    Auto_RISO_Unom.Items.RemoveAt(0);
                                }
                            }
                            break;
                        case "ISUB":
                            Auto_ISUB.Visible = true;
                            // The minimum is raised to 1 before Value is assigned, so a stored
                            // time of 0 is rejected by the control's range check rather than
                            // shown. The raised minimum also remains for later calls on the same
                            // control.
                            Auto_ISUB_Time.Minimum = 1;

                            if (result.Results[0].Value == "true")
                            {
                                Auto_ISUB_Check.Checked = true;
                            }
                            else
                            {
                                Auto_ISUB_Check.Checked = false;
                                Auto_ISUB_Limit.Enabled = false;
                                Auto_ISUB_Time.Enabled = false;
                            }
                            Auto_ISUB_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_ISUB_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IPE":
                            Auto_IPE.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IPE_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IPE_Check.Checked = false;
                                Auto_IPE_Limit.Enabled = false;
                                Auto_IPE_Time.Enabled = false;
                            }
                            Auto_IPE_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IPE_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IDELTA":
                            Auto_IDELTA.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IDELTA_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IDELTA_Check.Checked = false;
                                Auto_IDELTA_Limit.Enabled = false;
                                Auto_IDELTA_Time.Enabled = false;
                            }
                            Auto_IDELTA_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IDELTA_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "IT":
                            Auto_IT.Visible = true;
                            // IT gets the same minimum of 1 as ISUB, for the same reason, and it
                            // is set before Results[2] is applied.
                            Auto_IT_Time.Minimum = 1;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_IT_Check.Checked = true;
                            }
                            else
                            {
                                Auto_IT_Check.Checked = false;
                                Auto_IT_Limit.Enabled = false;
                                Auto_IT_Time.Enabled = false;
                            }
                            Auto_IT_Limit.Value = Convert.ToDecimal(result.Results[1].Value);
                            Auto_IT_Time.Value = Convert.ToDecimal(result.Results[2].Value);
                            break;
                        case "S":
                            Auto_POWER.Visible = true;
                            if (result.Results[0].Value == "true")
                            {
                                Auto_POWER_Check.Checked = true;
                            }
                            else
                            {
                                Auto_POWER_Check.Checked = false;
                                Auto_POWER_Time.Enabled = false;
                            }
                            Auto_POWER_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one manual-test group from a single ResultSet. The group is chosen by the second
        /// underscore-separated part of key; for example, a key ending in "_IPE" with one part
        /// before it selects IPE. The key needs at least one underscore, or indexing [1] throws. An
        /// unknown token changes nothing.
        /// </summary>
        private void ManualSettings(ResultSet result, String key)
        {
            // Manual layouts differ from the auto ones: there is no on/off flag, and the entry
            // after each time is a "time limit" flag that, when "true", ticks its check box and
            // disables the time input.
            switch (key.Split('_')[1])
            {
                case "RPE":
                    Manual_RPE.Visible = true;
                    Manual_RPE_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_Time_RPE.Value = Convert.ToDecimal(result.Results[1].Value);
                    // The check box is only ever set, never cleared, and the time input is only
                    // ever disabled. A value other than "true" therefore leaves the state from any
                    // earlier call unchanged.
                    if (result.Results[2].Value == "true")
                    {
                        Manual_time_limit_RPE.Checked = true;
                        Manual_Time_RPE.Enabled = false;
                    }

                    break;
                case "RISO":
                    Manual_RISO.Visible = true;
                    Manual_Riso_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_Riso_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    // The RISO layout is limit, time, voltage text and then the time-limit flag,
                    // so the flag sits at Results[3] here rather than straight after the time.
                    Manual_Riso_Unom.Text = result.Results[2].Value;
                    if (result.Results[3].Value == "true")
                    {
                        Manual_Riso_Time_Limit.Checked = true;
                        Manual_Riso_Time.Enabled = false;
                    }
                    break;
                // Riso3x takes 10 entries: three groups of limit, time and flag at Results 0 to 8
                // for LN-PE, LN-S and PE-S, then the voltage text at Results[9]. The token
                // "Riso3x" must match this mixed casing exactly.
                case "Riso3x":
                    Manual_RISO3x.Visible = true;
                    Manual_Riso_LimitLnPe.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_Riso_TimeLnPe.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_Riso_TimeLnPe_Limit.Checked = true;
                        Manual_Riso_TimeLnPe.Enabled = false;
                    }
                    Manual_Riso_LimitLnS.Value = Convert.ToDecimal(result.Results[3].Value);
                    Manual_Riso_TimeLnS.Value = Convert.ToDecimal(result.Results[4].Value);
                    if (result.Results[5].Value == "true")
                    {
                        Manual_Riso_TimeLnS_Limit.Checked = true;
                        Manual_Riso_TimeLnS.Enabled = false;
                    }
                    Manual_Riso_LimitPeS.Value = Convert.ToDecimal(result.Results[6].Value);
                    Manual_Riso_TimePeS.Value = Convert.ToDecimal(result.Results[7].Value);
                    if (result.Results[8].Value == "true")
                    {
                        Manual_Riso_TimePeS_Limit.Checked = true;
                        Manual_Riso_TimePeS.Enabled = false;
                    }
                    Manual_Riso3x_Unom.Text = result.Results[9].Value;
                    break;
                case "ISUB":
                    Manual_ISUB.Visible = true;
                    Manual_ISUB_Limit.Value = Convert.ToDecimal(result.Results[0].Value);

                    // PAT_707 and PAT_61850 keep the control's existing minimum, so only they can
                    // show a time below 1. Every other model is raised to 1 before Value is
                    // assigned.
                    if (_selectedMeter.Model != Meter.MeterModel.PAT_707 && _selectedMeter.Model != Meter.MeterModel.PAT_61850)
                    {
                        Manual_ISUB_Time.Minimum = 1;
                    }

                    Manual_ISUB_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_ISUB_Time_Limit.Checked = true;
                        Manual_ISUB_Time.Enabled = false;
                    }
                    break;
                case "IPE":
                    Manual_IPE.Visible = true;
                    Manual_IPE_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_IPE_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_IPE_Time_Limit.Checked = true;
                        Manual_IPE_Time.Enabled = false;
                    }
                    break;
                case "IDELTA":
                    Manual_IDELTA.Visible = true;
                    Manual_IDELTA_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_IDELTA_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_IDELTA_Time_Limit.Checked = true;
                        Manual_IDELTA_Time.Enabled = false;
                    }
                    break;
                case "IT":
                    Manual_IT.Visible = true;
                    Manual_IT_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    if (_selectedMeter.Model != Meter.MeterModel.PAT_707 && _selectedMeter.Model != Meter.MeterModel.PAT_61850)
                    {
                        Manual_IT_Time.Minimum = 1;
                    }
                    Manual_IT_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_IT_Time_Limit.Checked = true;
                        Manual_IT_Time.Enabled = false;
                    }
                    break;
                // IL reads only a limit and a time; it has no time-limit flag, so its time input
                // is never disabled here.
                case "IL":
                    Manual_IL.Visible = true;
                    Manual_IL_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_IL_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    break;
                case "IP":
                    Manual_IP.Visible = true;
                    Manual_IP_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_IP_Time.Value = Convert.ToDecimal(result.Results[1].Value);
                    if (result.Results[2].Value == "true")
                    {
                        Manual_IP_Time_Limit.Checked = true;
                        Manual_IP_Time.Enabled = false;
                    }
                    break;
                // UR and UP carry a single limit value at Results[0].
                case "UR":
                    Manual_UR.Visible = true;
                    Manual_UR_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    break;
                case "UP":
                    Manual_UP.Visible = true;
                    Manual_UP_Limit.Value = Convert.ToDecimal(result.Results[0].Value);
                    break;
                // For S the time comes first, at Results[0], and the flag at Results[1], because
                // there is no limit entry. The minimum rule is the same as for ISUB and IT.
                case "S":
                    Manual_POWER.Visible = true;
                    if (_selectedMeter.Model != Meter.MeterModel.PAT_707 && _selectedMeter.Model != Meter.MeterModel.PAT_61850)
                    {
                        Manual_POWER_Time.Minimum = 1;
                    }
                    Manual_POWER_Time.Value = Convert.ToDecimal(result.Results[0].Value);
                    if (result.Results[1].Value == "true")
                    {
                        Manual_POWER_Time_Limit.Checked = true;
                        Manual_POWER_Time.Enabled = false;
                    }
                    break;
                // IEC holds two limit and time pairs at Results 0 to 3, with no flag.
                case "IEC":
                    Manual_TESTIEC.Visible = true;
                    Manual_IEC_Limit1.Value = Convert.ToDecimal(result.Results[0].Value);
                    Manual_IEC_Time1.Value = Convert.ToDecimal(result.Results[1].Value);
                    Manual_IEC_Limit2.Value = Convert.ToDecimal(result.Results[2].Value);
                    Manual_IEC_Time2.Value = Convert.ToDecimal(result.Results[3].Value);
                    break;
            }
        }

        /// <summary>
        /// Handles general meter settings. The key "Time" sets the date picker; any other key walks
        /// all entries of result and acts according to each entry's Identificator.
        /// </summary>
        private void GeneralSettings(ResultSet result, String key)
        {
            if (key == "Time")
            {
                try
                {

                    // The stored text is split on space, dash, colon and dot, and the first three
                    // parts are read as year, month and day. A value written as year-month-day
                    // followed by a time therefore loses its time of day.
                    String[] data = result.Results[0].Value.Split(' ', '-', ':', '.');
                    buttonDataTime.Value = new DateTime(Convert.ToInt32(data[0]), Convert.ToInt32(data[1]), Convert.ToInt32(data[2]));
                }
                catch (Exception)
                {
                    buttonDataTime.Value = DateTime.Now;
                }
            }
            else
            {
                // Every entry is examined and identifiers not listed below are ignored, so the
                // order of entries does not matter. If an identifier repeats, its last occurrence
                // wins for the text fields.
                for (int i = 0; i < result.Results.Count; ++i)
                {
                    switch (result.Results[i].Identificator)
                    {
                        case MemoryStructure.ResultIdentificator.BARCODE:
                            // Only the exact string "false" selects the inactive option. Any other
                            // value, including an empty string, selects the active one.
                            if (result.Results[i].Value == "false")
                            {
                                BarcodeNieaktywny.Checked = true;
                            }
                            else
                            {
                                BarcodeAktywny.Checked = true;
                            }
                            break;
                        case MemoryStructure.ResultIdentificator.BARCODE_PRINTER:
                            if (result.Results[i].Value == "false")
                            {
                                PrinterNieaktywny.Checked = true;
                            }
                            else
                            {
                                PrinterAktywny.Checked = true;
                            }
                            break;
                        // The voltage setting is shown as the button text without any conversion.
                        case MemoryStructure.ResultIdentificator.Setting_Napięcie:
                            buttonNapiecie.Text = result.Results[i].Value;
                            break;
                        case MemoryStructure.ResultIdentificator.Setting_IEC:
                            // PAT_IPG still receives the IEC text but has its IEC group hidden.
                            // Other models only get the text, and the group's visibility is left
                            // unchanged.
                            if (_selectedMeter.Model == Meter.MeterModel.PAT_IPG)
                            {
                                buttonIEC.Text = result.Results[i].Value;
                                groupIEC.Visible = false;
                            }
                            else
                            {
                                buttonIEC.Text = result.Results[i].Value;
                            }
                            break;
                    }
                }
            }



        }

    }
}
