/*
 * Handles mouse clicks on leaf nodes of a tree view inside the meter control. The tree holds
 * numbered group nodes, each with "Class 1" to "Class 3" leaves. A leaf click first records its
 * group number in ClickedNode. It then saves the configuration of the leaf clicked before via
 * SaveAutoConfiguration and stores the new leaf's path in PreviousNode. Last, the path becomes a
 * settings enum value, passed to AutoSettigs for nPAT806 and SPAT806 meters or to
 * AutoSettingsPAT805 for NPATZM, SPATZM and PAT805Temperature meters. PreviousNode and ClickedNode
 * are fields shared with the rest of the partial class, so the save-then-load order depends on
 * their state between clicks.
 */
using System;
using DaslFetcher.Meters.PAT.Enum;
using ZedGraph;
using DaslFetcher.Meters;
using System.Windows.Forms;

namespace Reader5.OdczytZMiernika
{
    partial class ControlPat806: baseControlReadFromMeter
    {
        /// <summary>
        /// Runs on every node click, but only leaves are handled. Group nodes are ignored, so
        /// clicking a group only expands or collapses it and neither saves nor loads settings.
        /// </summary>
        private void AutoTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A node without children is treated as a class leaf. Its parent is expected to be a
            // group node whose text is a whole number, because Convert.ToInt32 throws on text that
            // is not one.
            if (e.Node.Nodes.Count == 0)
            {
                // The group number is added at most once, so ClickedNode acts as a set of groups
                // the user has opened a class in. For example, clicking "7\Class 1" and then
                // "7\Class 3" leaves a single 7 in the collection.
                if (!ClickedNode.Contains(Convert.ToInt32(e.Node.Parent.Text)))
                     {
                    // The parent's text is parsed a second time here rather than reused from the
                    // check above. Both conversions must give the same number for the check to
                    // prevent duplicates.
                    ClickedNode.Add(Convert.ToInt32(e.Node.Parent.Text));
                     }

                                
                // PreviousNode is null until the first leaf click. The first click has no earlier
                // configuration to save, so it only records the path.
                if (PreviousNode == null)
                {
                    PreviousNode = e.Node.FullPath;
                }
                else
                {
                    // The save runs before PreviousNode is overwritten and before the new settings
                    // are loaded. The configuration is therefore stored under the path of the leaf
                    // selected before this click. Swapping these steps would save under the wrong
                    // path. Clicking the same leaf twice saves that leaf's configuration and then
                    // loads it again.
                    SaveAutoConfiguration(PreviousNode);
                    // The path is recorded before the model switch. It is updated even when the
                    // path matches no case or the meter model is neither family, so the next click
                    // will save under this path.
                    PreviousNode = e.Node.FullPath;
                }

                // The meter model picks which enum type and which loader are used. Models outside
                // both branches record the click and save the previous configuration but load
                // nothing.
                if (_selectedMeter.Model == Meter.MeterModel.nPAT806 || _selectedMeter.Model == Meter.MeterModel.SPAT806)
                {
                    // FullPath joins node texts with the tree's path separator. The case labels
                    // use a backslash, which is the TreeView default, so a different separator
                    // would match no case. A path is "group\Class k" and maps to Group{group}_{k}.
                    // For example, "12\Class 3" maps to SettingsEnumPAT806.Group12_3. A path
                    // outside groups 1 to 20 or classes 1 to 3 falls through without loading
                    // anything.
                    switch (e.Node.FullPath)
                    {
                        case @"1\Class 1": AutoSettigs(SettingsEnumPAT806.Group1_1); break;
                        case @"1\Class 2": AutoSettigs(SettingsEnumPAT806.Group1_2); break;
                        case @"1\Class 3": AutoSettigs(SettingsEnumPAT806.Group1_3); break;
                        case @"2\Class 1": AutoSettigs(SettingsEnumPAT806.Group2_1); break;
                        case @"2\Class 2": AutoSettigs(SettingsEnumPAT806.Group2_2); break;
                        case @"2\Class 3": AutoSettigs(SettingsEnumPAT806.Group2_3); break;
                        case @"3\Class 1": AutoSettigs(SettingsEnumPAT806.Group3_1); break;
                        case @"3\Class 2": AutoSettigs(SettingsEnumPAT806.Group3_2); break;
                        case @"3\Class 3": AutoSettigs(SettingsEnumPAT806.Group3_3); break;
                        case @"4\Class 1": AutoSettigs(SettingsEnumPAT806.Group4_1); break;
                        case @"4\Class 2": AutoSettigs(SettingsEnumPAT806.Group4_2); break;
                        case @"4\Class 3": AutoSettigs(SettingsEnumPAT806.Group4_3); break;
                        case @"5\Class 1": AutoSettigs(SettingsEnumPAT806.Group5_1); break;
                        case @"5\Class 2": AutoSettigs(SettingsEnumPAT806.Group5_2); break;
                        case @"5\Class 3": AutoSettigs(SettingsEnumPAT806.Group5_3); break;
                        case @"6\Class 1": AutoSettigs(SettingsEnumPAT806.Group6_1); break;
                        case @"6\Class 2": AutoSettigs(SettingsEnumPAT806.Group6_2); break;
                        case @"6\Class 3": AutoSettigs(SettingsEnumPAT806.Group6_3); break;
                        case @"7\Class 1": AutoSettigs(SettingsEnumPAT806.Group7_1); break;
                        case @"7\Class 2": AutoSettigs(SettingsEnumPAT806.Group7_2); break;
                        case @"7\Class 3": AutoSettigs(SettingsEnumPAT806.Group7_3); break;
                        case @"8\Class 1": AutoSettigs(SettingsEnumPAT806.Group8_1); break;
                        case @"8\Class 2": AutoSettigs(SettingsEnumPAT806.Group8_2); break;
                        case @"8\Class 3": AutoSettigs(SettingsEnumPAT806.Group8_3); break;
                        case @"9\Class 1": AutoSettigs(SettingsEnumPAT806.Group9_1); break;
                        case @"9\Class 2": AutoSettigs(SettingsEnumPAT806.Group9_2); break;
                        case @"9\Class 3": AutoSettigs(SettingsEnumPAT806.Group9_3); break;
                        // Labels are compared as whole strings, so "10\Class 1" cannot be confused
                        // with "1\Class 1" even though both start with "1". Each group from 1 to
                        // 20 has exactly three labels here.
                        case @"10\Class 1": AutoSettigs(SettingsEnumPAT806.Group10_1); break;
                        case @"10\Class 2": AutoSettigs(SettingsEnumPAT806.Group10_2); break;
                        case @"10\Class 3": AutoSettigs(SettingsEnumPAT806.Group10_3); break;
                        case @"11\Class 1": AutoSettigs(SettingsEnumPAT806.Group11_1); break;
                        case @"11\Class 2": AutoSettigs(SettingsEnumPAT806.Group11_2); break;
                        case @"11\Class 3": AutoSettigs(SettingsEnumPAT806.Group11_3); break;
                        case @"12\Class 1": AutoSettigs(SettingsEnumPAT806.Group12_1); break;
                        case @"12\Class 2": AutoSettigs(SettingsEnumPAT806.Group12_2); break;
                        case @"12\Class 3": AutoSettigs(SettingsEnumPAT806.Group12_3); break;
                        case @"13\Class 1": AutoSettigs(SettingsEnumPAT806.Group13_1); break;
                        case @"13\Class 2": AutoSettigs(SettingsEnumPAT806.Group13_2); break;
                        case @"13\Class 3": AutoSettigs(SettingsEnumPAT806.Group13_3); break;
                        case @"14\Class 1": AutoSettigs(SettingsEnumPAT806.Group14_1); break;
                        case @"14\Class 2": AutoSettigs(SettingsEnumPAT806.Group14_2); break;
                        case @"14\Class 3": AutoSettigs(SettingsEnumPAT806.Group14_3); break;
                        case @"15\Class 1": AutoSettigs(SettingsEnumPAT806.Group15_1); break;
                        case @"15\Class 2": AutoSettigs(SettingsEnumPAT806.Group15_2); break;
                        case @"15\Class 3": AutoSettigs(SettingsEnumPAT806.Group15_3); break;
                        case @"16\Class 1": AutoSettigs(SettingsEnumPAT806.Group16_1); break;
                        case @"16\Class 2": AutoSettigs(SettingsEnumPAT806.Group16_2); break;
                        case @"16\Class 3": AutoSettigs(SettingsEnumPAT806.Group16_3); break;
                        case @"17\Class 1": AutoSettigs(SettingsEnumPAT806.Group17_1); break;
                        case @"17\Class 2": AutoSettigs(SettingsEnumPAT806.Group17_2); break;
                        case @"17\Class 3": AutoSettigs(SettingsEnumPAT806.Group17_3); break;
                        case @"18\Class 1": AutoSettigs(SettingsEnumPAT806.Group18_1); break;
                        case @"18\Class 2": AutoSettigs(SettingsEnumPAT806.Group18_2); break;
                        case @"18\Class 3": AutoSettigs(SettingsEnumPAT806.Group18_3); break;
                        case @"19\Class 1": AutoSettigs(SettingsEnumPAT806.Group19_1); break;
                        case @"19\Class 2": AutoSettigs(SettingsEnumPAT806.Group19_2); break;
                        case @"19\Class 3": AutoSettigs(SettingsEnumPAT806.Group19_3); break;
                        case @"20\Class 1": AutoSettigs(SettingsEnumPAT806.Group20_1); break;
                        case @"20\Class 2": AutoSettigs(SettingsEnumPAT806.Group20_2); break;
                        // Group 20 is the highest group with a case in this switch. A tree with
                        // more groups would still save and record paths for them, but loading
                        // would do nothing.
                        case @"20\Class 3": AutoSettigs(SettingsEnumPAT806.Group20_3); break;

                    }
                }
                else if ( _selectedMeter.Model == Meter.MeterModel.NPATZM ||
                    _selectedMeter.Model == Meter.MeterModel.SPATZM || 
                    _selectedMeter.Model == Meter.MeterModel.PAT805Temperature)
                {
                    // This switch has the same path labels as the one above but resolves to
                    // SettingsEnumPAT805 values and calls AutoSettingsPAT805. The two enums are
                    // separate types, so a path selects Group{n}_{k} in whichever enum belongs to
                    // the model.
                    switch (e.Node.FullPath)
                    {
                        // Same mapping as above. For example, "1\Class 1" on an SPATZM meter loads
                        // SettingsEnumPAT805.Group1_1.
                        case @"1\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group1_1); break;
                        case @"1\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group1_2); break;
                        case @"1\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group1_3); break;
                        case @"2\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group2_1); break;
                        case @"2\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group2_2); break;
                        case @"2\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group2_3); break;
                        case @"3\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group3_1); break;
                        case @"3\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group3_2); break;
                        case @"3\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group3_3); break;
                        case @"4\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group4_1); break;
                        case @"4\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group4_2); break;
                        case @"4\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group4_3); break;
                        case @"5\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group5_1); break;
                        case @"5\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group5_2); break;
                        case @"5\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group5_3); break;
                        case @"6\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group6_1); break;
                        case @"6\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group6_2); break;
                        case @"6\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group6_3); break;
                        case @"7\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group7_1); break;
                        case @"7\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group7_2); break;
                        case @"7\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group7_3); break;
                        case @"8\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group8_1); break;
                        case @"8\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group8_2); break;
                        case @"8\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group8_3); break;
                        case @"9\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group9_1); break;
                        case @"9\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group9_2); break;
                        case @"9\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group9_3); break;
                        case @"10\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group10_1); break;
                        case @"10\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group10_2); break;
                        case @"10\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group10_3); break;
                        case @"11\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group11_1); break;
                        case @"11\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group11_2); break;
                        case @"11\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group11_3); break;
                        case @"12\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group12_1); break;
                        case @"12\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group12_2); break;
                        case @"12\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group12_3); break;
                        case @"13\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group13_1); break;
                        case @"13\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group13_2); break;
                        case @"13\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group13_3); break;
                        case @"14\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group14_1); break;
                        case @"14\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group14_2); break;
                        case @"14\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group14_3); break;
                        case @"15\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group15_1); break;
                        case @"15\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group15_2); break;
                        case @"15\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group15_3); break;
                        case @"16\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group16_1); break;
                        case @"16\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group16_2); break;
                        case @"16\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group16_3); break;
                        case @"17\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group17_1); break;
                        case @"17\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group17_2); break;
                        case @"17\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group17_3); break;
                        case @"18\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group18_1); break;
                        case @"18\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group18_2); break;
                        case @"18\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group18_3); break;
                        case @"19\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group19_1); break;
                        case @"19\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group19_2); break;
                        case @"19\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group19_3); break;
                        // The last three labels cover group 20, the same range as the PAT806
                        // switch. A path that matches none of the labels leaves the previous
                        // configuration saved and PreviousNode updated, but loads no settings.
                        case @"20\Class 1": AutoSettingsPAT805(SettingsEnumPAT805.Group20_1); break;
                        case @"20\Class 2": AutoSettingsPAT805(SettingsEnumPAT805.Group20_2); break;
                        case @"20\Class 3": AutoSettingsPAT805(SettingsEnumPAT805.Group20_3); break;
                    }
                }
               
            }
        }
    }
}
