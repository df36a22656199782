/*
 * Copies the automatic and manual test parameters from the PAT meter form's controls into the
 * result sets held in settingsData.Structure[0]. Each method walks a run of consecutive settings
 * enum members and turns each member into its name. It uses that name as the dictionary key, then
 * writes control states into fixed Results slots chosen by the member's offset. Check boxes become
 * the strings "true" or "false", numeric controls their Value text, and selectors their displayed
 * text, except the RPE current, which is translated to a token. Nothing is returned or reassigned
 * in the dictionary: values are written through the objects the lookups hand back, so every
 * looked-up key must already exist with enough slots.
 */
using DaslFetcher.Meters;
using DaslFetcher.Meters.PAT.Enum;
using System.Windows.Forms;
using DaslFetcher.Structures;

namespace Reader5.OdczytZMiernika
{
    partial class ControlPat806 : baseControlReadFromMeter
    {
        /// <summary>
        /// Writes the automatic-test settings of the 13-entry layout. startenum must be the first
        /// of 13 consecutive members ordered RLN, RPE, RISO, RISO 3x, ISUB, IPE, IDELTA, IT, IL,
        /// IP, UR, UP, POWER. The offset i picks both the key and the switch case that fills it, so
        /// reordering the enum or the cases moves values into the wrong entries.
        /// </summary>
        private void SaveAutoConfigurationClass(SettingsEnumPAT806 startenum)
        {
            // The counter runs 0 to 12, one pass per setting entry, and doubles as the enum offset
            // and the switch selector.
            for (int i = 0; i < 13; i++)
            {
                DaslFetcher.Structures.Base.ResultSet current = new DaslFetcher.Structures.Base.ResultSet();
                // Adds i to the enum's integer value and casts back before ToString, so the key is
                // the name of the member i places after startenum. For example, with i = 3 the key
                // is the member three places on, which case 3 fills from the RISO 3x controls.
                // TryGetValue assigns current from the dictionary, replacing the instance made on
                // the line above.
                settingsData.Structure[0].TryGetValue(((SettingsEnumPAT806)((int)startenum + i)).ToString(), out current);
                switch (i)
                {
                    case 0:
                        // Slot 0 of every automatic entry holds the enable flag as lowercase text,
                        // taken from the test's check box.
                        if (Auto_RLN_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        break;
                    case 1:
                        if (Auto_RPE_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        // Here and in most later cases, slot 1 is the limit and slot 2 the
                        // duration, each stored as the numeric control's Value text.
                        current.Results[1].Value = Auto_RPE_Limit.Value.ToString();
                        current.Results[2].Value = Auto_RPE_Time.Value.ToString();

                        // The RPE test current is not stored as displayed but translated to a
                        // token. For example, "10A 3p" becomes "I_10A_3p" and "0,2A" becomes
                        // "I_200mA". Text matching none of these seven labels hits no case and
                        // leaves Results[3] with whatever it held before.
                        switch (((Control)(Auto_RPE_Inom)).Text.ToString())
                        {
                            case "0,2A": current.Results[3].Value = "I_200mA"; break;
                            case "10A 2p": current.Results[3].Value = "I_10A_2p"; break;
                            case "10A 3p": current.Results[3].Value = "I_10A_3p"; break;
                            case "10A 4p": current.Results[3].Value = "I_10A_4p"; break;
                            case "25A 2p": current.Results[3].Value = "I_25A_2p"; break;
                            case "25A 3p": current.Results[3].Value = "I_25A_3p"; break;
                            case "25A 4p": current.Results[3].Value = "I_25A_4p"; break;
                        }

                        break;
                    case 2:
                        if (Auto_RISO_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_RISO_Limit.Value.ToString();
                        current.Results[2].Value = Auto_RISO_Time.Value.ToString();
                        // Unlike the RPE current, the RISO voltage is stored as the selector's
                        // displayed text with no translation.
                        current.Results[3].Value = ((Control)(Auto_RISO_Unom)).Text.ToString();
                        break;
                    case 3:
                        // RISO 3x stores three limit/time pairs: LnPe in slots 1-2, LnS in 3-4 and
                        // PeS in 5-6. The voltage text follows in slot 7.
                        if (Auto_RISO3x_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_RISO3x_LimitLnPe.Value.ToString();
                        current.Results[2].Value = Auto_RISO3x_TimeLnPe.Value.ToString();
                        current.Results[3].Value = Auto_RISO3x_LimitLnS.Value.ToString();
                        current.Results[4].Value = Auto_RISO3x_TimeLnS.Value.ToString();
                        current.Results[5].Value = Auto_RISO3x_LimitPeS.Value.ToString();
                        current.Results[6].Value = Auto_RISO3x_TimePeS.Value.ToString();
                        current.Results[7].Value = ((Control)(Auto_RISO3x_Unom)).Text.ToString();
                        break;
                    case 4:
                        // Cases 4 to 9 share one three-slot layout: flag, limit, time.
                        if (Auto_ISUB_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_ISUB_Limit.Value.ToString();
                        current.Results[2].Value = Auto_ISUB_Time.Value.ToString();
                        break;
                    case 5:
                        if (Auto_IPE_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IPE_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IPE_Time.Value.ToString();
                        break;
                    case 6:
                        if (Auto_IDELTA_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IDELTA_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IDELTA_Time.Value.ToString();
                        break;
                    case 7:
                        if (Auto_IT_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IT_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IT_Time.Value.ToString();
                        break;
                    case 8:
                        if (Auto_IL_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IL_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IL_Time.Value.ToString();
                        break;
                    case 9:
                        if (Auto_IP_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IP_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IP_Time.Value.ToString();
                        break;
                    case 10:
                        // UR and UP have no duration control, so only the flag and the limit in
                        // slots 0 and 1 are written.
                        if (Auto_UR_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_UR_Limit.Value.ToString();
                        break;
                    case 11:
                        if (Auto_UP_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_UP_Limit.Value.ToString();
                        break;
                    case 12:
                        // POWER has no limit, so its duration goes in slot 1, where the other
                        // tests keep a limit.
                        if (Auto_POWER_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_POWER_Time.Value.ToString();
                        break;
                    // The loop bound keeps i between 0 and 12, so every pass lands in one of the
                    // cases above.
                    default:
                        break;
                }

            }
        }


        /// <summary>
        /// Same procedure for the 8-entry layout, whose consecutive members are RLN, RPE, RISO,
        /// ISUB, IPE, IDELTA, IT, POWER. Because RISO 3x, IL, IP, UR and UP are absent, ISUB and
        /// later tests sit at lower offsets than in the 13-entry method. Case numbers here
        /// therefore do not match those above for the same test.
        /// </summary>
        private void SaveAutoConfigurationClassPAT805(SettingsEnumPAT805 startenum)
        {
            // Eight passes, one for each entry of this layout.
            for (int i = 0; i < 8; i++)
            {
                DaslFetcher.Structures.Base.ResultSet current = new DaslFetcher.Structures.Base.ResultSet();
                // Keys are built from SettingsEnumPAT805, so startenum plus i must land on members
                // of that enum. The slot layout within each test's entry is the same as in the
                // 13-entry method.
                settingsData.Structure[0].TryGetValue(((SettingsEnumPAT805)((int)startenum + i)).ToString(), out current);
                switch (i)
                {
                    case 0:
                        if (Auto_RLN_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        break;
                    case 1:
                        if (Auto_RPE_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_RPE_Limit.Value.ToString();
                        current.Results[2].Value = Auto_RPE_Time.Value.ToString();

                        // Same label-to-token mapping as in the 13-entry method; an unknown label
                        // leaves Results[3] unchanged.
                        switch (((Control)(Auto_RPE_Inom)).Text.ToString())
                        {
                            case "0,2A": current.Results[3].Value = "I_200mA"; break;
                            case "10A 2p": current.Results[3].Value = "I_10A_2p"; break;
                            case "10A 3p": current.Results[3].Value = "I_10A_3p"; break;
                            case "10A 4p": current.Results[3].Value = "I_10A_4p"; break;
                            case "25A 2p": current.Results[3].Value = "I_25A_2p"; break;
                            case "25A 3p": current.Results[3].Value = "I_25A_3p"; break;
                            case "25A 4p": current.Results[3].Value = "I_25A_4p"; break;
                        }

                        break;
                    case 2:
                        if (Auto_RISO_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_RISO_Limit.Value.ToString();
                        current.Results[2].Value = Auto_RISO_Time.Value.ToString();
                        current.Results[3].Value = ((Control)(Auto_RISO_Unom)).Text.ToString();
                        break;

                    case 3:
                        // ISUB is at offset 3 here, one lower than in the 13-entry method, and
                        // IPE, IDELTA and IT follow with the same flag, limit, time layout.
                        if (Auto_ISUB_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_ISUB_Limit.Value.ToString();
                        current.Results[2].Value = Auto_ISUB_Time.Value.ToString();
                        break;
                    case 4:
                        if (Auto_IPE_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IPE_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IPE_Time.Value.ToString();
                        break;
                    case 5:
                        if (Auto_IDELTA_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IDELTA_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IDELTA_Time.Value.ToString();
                        break;
                    case 6:
                        if (Auto_IT_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_IT_Limit.Value.ToString();
                        current.Results[2].Value = Auto_IT_Time.Value.ToString();
                        break;
                    case 7:
                        // POWER is the last of the eight entries, at offset 7, with its duration
                        // in slot 1.
                        if (Auto_POWER_Check.Checked == true) current.Results[0].Value = "true"; else current.Results[0].Value = "false";
                        current.Results[1].Value = Auto_POWER_Time.Value.ToString();
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Writes the manual-test settings, choosing the key enum and layout from
        /// _selectedMeter.Model. PAT_806 and PATplus_806 use 13 entries keyed by
        /// SettingsEnumPAT806; PAT_805, PATplus_805 and METPAT use SettingsEnumPAT805. Any other
        /// model matches neither branch, and nothing is written. Manual entries carry no enable
        /// flag; instead, several tests store a time-limit flag after their limit and time.
        /// </summary>
        private void SaveManualConfigurationClass()
        {
            if (_selectedMeter.Model == Meter.MeterModel.PAT_806 || _selectedMeter.Model == Meter.MeterModel.PATplus_806)
            {
                // The base key is fixed here rather than passed in, so offset i always reads the
                // member i places after W_AUTO_RLN.
                SettingsEnumPAT806 j = SettingsEnumPAT806.W_AUTO_RLN;

                for (int i = 0; i < 13; i++)
                {
                    DaslFetcher.Structures.Base.ResultSet current = new DaslFetcher.Structures.Base.ResultSet();
                    // The key is the member name at offset i from j, so with i = 0 the looked-up
                    // key is "W_AUTO_RLN" itself.
                    settingsData.Structure[0].TryGetValue(((SettingsEnumPAT806)((int)j + i)).ToString(), out current);
                    switch (i)
                    {
                        case 0: //RPE
                            // For RPE, slot 0 is the limit, slot 1 the time and slot 3 the
                            // time-limit flag. Slot 2 is not written and keeps whatever the entry
                            // already held.
                            current.Results[0].Value = Manual_RPE_Limit.Value.ToString();
                            current.Results[1].Value = Manual_Time_RPE.Value.ToString();
                            if (Manual_time_limit_RPE.Checked == true)
                                current.Results[3].Value = "true";
                            else
                                current.Results[3].Value = "false";
                            break;
                        case 1: //RISO
                            // RISO puts its limit and time in slots 0 and 1, the voltage text in
                            // slot 2 and the time-limit flag in slot 3.
                            current.Results[0].Value = Manual_Riso_Limit.Value.ToString();
                            current.Results[1].Value = Manual_Riso_Time.Value.ToString();
                            current.Results[2].Value = ((Control)(Manual_Riso_Unom)).Text.ToString();
                            if (Manual_Riso_Time_Limit.Checked == true)
                                current.Results[3].Value = "true";
                            else
                                current.Results[3].Value = "false";
                            break;
                        case 2: //Riso 3x
                            // The manual RISO 3x layout differs from the automatic one. The LnPe,
                            // LnS and PeS groups each take limit, time and their own time-limit
                            // flag, filling slots 0-8. The voltage text follows in slot 9.
                            current.Results[0].Value = Manual_Riso_LimitLnPe.Value.ToString();
                            current.Results[1].Value = Manual_Riso_TimeLnPe.Value.ToString();
                            if (Manual_Riso_TimeLnPe_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            current.Results[3].Value = Manual_Riso_LimitLnS.Value.ToString();
                            current.Results[4].Value = Manual_Riso_TimeLnS.Value.ToString();
                            if (Manual_Riso_TimeLnS_Limit.Checked == true)
                                current.Results[5].Value = "true";
                            else
                                current.Results[5].Value = "false";
                            current.Results[6].Value = Manual_Riso_LimitPeS.Value.ToString();
                            current.Results[7].Value = Manual_Riso_TimePeS.Value.ToString();
                            if (Manual_Riso_TimePeS_Limit.Checked == true)
                                current.Results[8].Value = "true";
                            else
                                current.Results[8].Value = "false";
                            current.Results[9].Value = ((Control)(Manual_Riso3x_Unom)).Text.ToString();
                            break;
                        case 3://I_SUB
                            // ISUB, IPE, IDELTA and IT each use the same slots: limit in 0, time
                            // in 1, time-limit flag in 2.
                            current.Results[0].Value = Manual_ISUB_Limit.Value.ToString();
                            current.Results[1].Value = Manual_ISUB_Time.Value.ToString();
                            if (Manual_ISUB_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 4://I_PE
                            current.Results[0].Value = Manual_IPE_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IPE_Time.Value.ToString();
                            if (Manual_IPE_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 5://Idelta
                            current.Results[0].Value = Manual_IDELTA_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IDELTA_Time.Value.ToString();
                            if (Manual_IDELTA_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 6://IT
                            current.Results[0].Value = Manual_IT_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IT_Time.Value.ToString();
                            if (Manual_IT_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 7:// IL
                            // IL has no time-limit check box here, so only its limit and time are
                            // written.
                            current.Results[0].Value = Manual_IL_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IL_Time.Value.ToString();
                            break;
                        case 8: //IP
                            // IP returns to the three-slot limit, time, flag layout.
                            current.Results[0].Value = Manual_IP_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IP_Time.Value.ToString();
                            if (Manual_IP_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 9: //UR
                            // UR and UP store only a limit, in slot 0.
                            current.Results[0].Value = Manual_UR_Limit.Value.ToString();
                            break;
                        case 10: //UP
                            current.Results[0].Value = Manual_UP_Limit.Value.ToString();
                            break;
                        case 11://Power
                            // Power has no limit: its time is slot 0 and its time-limit flag slot
                            // 1.
                            current.Results[0].Value = Manual_POWER_Time.Value.ToString();
                            if (Manual_POWER_Time_Limit.Checked == true)
                                current.Results[1].Value = "true";
                            else
                                current.Results[1].Value = "false";
                            break;
                        case 12://IEC
                            // The IEC entry takes two limit/time pairs, in slots 0-1 and 2-3, with
                            // no flags.
                            current.Results[0].Value = Manual_IEC_Limit1.Value.ToString();
                            current.Results[1].Value = Manual_IEC_Time1.Value.ToString();
                            current.Results[2].Value = Manual_IEC_Limit2.Value.ToString();
                            current.Results[3].Value = Manual_IEC_Time2.Value.ToString();
                            break;
                        default:
                            break;
                    }
                }
                // Returning here ends the call for the 806 models, so the 805 branch below runs
                // only for the other models.
                return;
            }

            // These three models share the shorter layout keyed by SettingsEnumPAT805.
            if (_selectedMeter.Model == Meter.MeterModel.PAT_805 ||
                _selectedMeter.Model == Meter.MeterModel.PATplus_805 ||
                _selectedMeter.Model == Meter.MeterModel.METPAT)
            {

                // In this branch i is the base enum value and k the counter, the reverse of the
                // names in the 806 branch.
                SettingsEnumPAT805 i = SettingsEnumPAT805.W_AUTO_RLN;

                // The loop runs 13 times, but only offsets 0 to 7 have cases. For k from 8 to 12
                // the key is still looked up, and the default branch changes nothing.
                for (int k= 0; k < 13; k++)
                {
                    DaslFetcher.Structures.Base.ResultSet current = new DaslFetcher.Structures.Base.ResultSet();
                    // Keys start at SettingsEnumPAT805.W_AUTO_RLN and run k places past it.
                    settingsData.Structure[0].TryGetValue(((SettingsEnumPAT805)((int)i + k)).ToString(), out current);
                    switch (k)
                    {
                        case 0: //RPE
                            // RPE and RISO keep the same offsets and slot layouts as in the 806
                            // branch, including the unwritten slot 2 for RPE.
                            current.Results[0].Value = Manual_RPE_Limit.Value.ToString();
                            current.Results[1].Value = Manual_Time_RPE.Value.ToString();
                            if (Manual_time_limit_RPE.Checked == true)
                                current.Results[3].Value = "true";
                            else
                                current.Results[3].Value = "false";
                            break;
                        case 1: //RISO
                            current.Results[0].Value = Manual_Riso_Limit.Value.ToString();
                            current.Results[1].Value = Manual_Riso_Time.Value.ToString();
                            current.Results[2].Value = ((Control)(Manual_Riso_Unom)).Text.ToString();
                            if (Manual_Riso_Time_Limit.Checked == true)
                                current.Results[3].Value = "true";
                            else
                                current.Results[3].Value = "false";
                            break;
                        case 2://I_SUB
                            // With no RISO 3x, ISUB moves up to offset 2, and IPE, IDELTA and IT
                            // follow one offset lower than in the 806 branch. Their flag still
                            // sits in slot 2.
                            current.Results[0].Value = Manual_ISUB_Limit.Value.ToString();
                            current.Results[1].Value = Manual_ISUB_Time.Value.ToString();
                            if (Manual_ISUB_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 3://I_PE
                            current.Results[0].Value = Manual_IPE_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IPE_Time.Value.ToString();
                            if (Manual_IPE_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 4://Idelta
                            current.Results[0].Value = Manual_IDELTA_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IDELTA_Time.Value.ToString();
                            if (Manual_IDELTA_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 5://IT
                            current.Results[0].Value = Manual_IT_Limit.Value.ToString();
                            current.Results[1].Value = Manual_IT_Time.Value.ToString();
                            if (Manual_IT_Time_Limit.Checked == true)
                                current.Results[2].Value = "true";
                            else
                                current.Results[2].Value = "false";
                            break;
                        case 6://Power
                            // Power sits at offset 6 here, five places lower than in the 806
                            // branch, because IL, IP, UR and UP are also absent.
                            current.Results[0].Value = Manual_POWER_Time.Value.ToString();
                            if (Manual_POWER_Time_Limit.Checked == true)
                                current.Results[1].Value = "true";
                            else
                                current.Results[1].Value = "false";
                            break;
                        case 7:
                            // IEC is at offset 7, the last entry this layout writes, with the same
                            // two limit/time pairs as the 806 layout.
                            current.Results[0].Value = Manual_IEC_Limit1.Value.ToString();
                            current.Results[1].Value = Manual_IEC_Time1.Value.ToString();
                            current.Results[2].Value = Manual_IEC_Limit2.Value.ToString();
                            current.Results[3].Value = Manual_IEC_Time2.Value.ToString();
                            break;
                        default:
                            break;
                    }
                }

            }




        }
    }
}
