/*
 * Turns a selected node name of the form "N\Class K" (N from 1 to 20, K from 1 to 3) into a
 * settings enum value and passes it to a save routine chosen by meter model. SaveAutoConfiguration
 * first reads _selectedMeter.Model. PAT806 and PAT886 use SettingsEnumPAT806 with
 * SaveAutoConfigurationClass, while PAT815, PAT805 and PAT810 use SettingsEnumPAT805 with
 * SaveAutoConfigurationClassPAT805. The class number picks the Class1, Class2 or Class3 base
 * member, and each step in the leading number adds a fixed offset: 39 in the first family and 24
 * in the second. Any other model, or any name outside the sixty listed per family, saves nothing.
 */
using System;

namespace Reader5.OdczytZMiernika
{
    internal partial class ControlPat806 : baseControlReadFromMeter
    {
        /// <summary>
        /// NodeName must equal a case label exactly, including letter case and spacing. The source
        /// text "1\\Class 1" is the runtime string 1\Class 1, with a single backslash. A null
        /// NodeName matches no label and falls through to default, so nothing is saved. The method
        /// returns nothing and signals no failure, so a caller cannot tell whether a save routine
        /// ran.
        /// </summary>
        private void SaveAutoConfiguration(string NodeName)
        {
            // Both models in this test share the SettingsEnumPAT806 numbering. The value passed is
            // the class's base member plus 39 × (N − 1), where N is the leading number of the node
            // name. For example, N = 1 adds 0 and N = 20 adds 741.
            if (_selectedMeter.Model == DaslFetcher.Meters.Meter.MeterModel.PAT806 || _selectedMeter.Model == DaslFetcher.Meters.Meter.MeterModel.PAT886)
            {
                // Each matching case calls SaveAutoConfigurationClass once and then breaks, so one
                // call to this method triggers at most one save. Cases come in groups of three per
                // leading number, one for each class, in ascending order.
                switch (NodeName)
                {
                    // Group 1 passes the base members unchanged. For example, "1\Class 2" hands
                    // over SettingsEnumPAT806.Class2 itself with no offset added.
                    case "1\\Class 1":
                        SaveAutoConfigurationClass( DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1);
                        break;
                    case "1\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2);
                        break;
                    case "1\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3);
                        break;
                    // In C#, adding an int to an enum value gives a value of the same enum type,
                    // even when no named member carries that number. So Class1 + 39 is the Class1
                    // base moved forward by one group's stride of 39.
                    case "2\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 39);
                        break;
                    case "2\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 39);
                        break;
                    case "2\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 39);
                        break;
                    // Group 3 adds 39 × 2 = 78. For example, "3\Class 3" resolves to
                    // SettingsEnumPAT806.Class3 + 78.
                    case "3\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 78);
                        break;
                    case "3\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 78);
                        break;
                    case "3\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 78);
                        break;
                    // Group 4 adds 39 × 3 = 117. The three classes keep the same spacing from each
                    // other as their base members, because all three get the same offset.
                    case "4\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 117);
                        break;
                    case "4\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 117);
                        break;
                    case "4\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 117);
                        break;
                    // Group 5 adds 39 × 4 = 156. For example, "5\Class 1" becomes Class1 + 156.
                    case "5\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 156);
                        break;
                    case "5\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 156);
                        break;
                    case "5\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 156);
                        break;
                    // Group 6 adds 39 × 5 = 195. Each offset here is exactly 39 more than the one
                    // in the group before.
                    case "6\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 195);
                        break;
                    case "6\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 195);
                        break;
                    case "6\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 195);
                        break;
                    // Group 7 adds 39 × 6 = 234. For example, "7\Class 2" resolves to Class2 +
                    // 234.
                    case "7\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 234);
                        break;
                    case "7\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 234);
                        break;
                    case "7\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 234);
                        break;
                    // Group 8 adds 39 × 7 = 273.
                    case "8\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 273);
                        break;
                    case "8\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 273);
                        break;
                    case "8\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 273);
                        break;
                    // Group 9 adds 39 × 8 = 312. The second branch also adds 312, but for group 14
                    // (24 × 13). The same offset means a different group in each family, so
                    // offsets cannot be copied from one branch to the other.
                    case "9\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 312);
                        break;
                    case "9\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 312);
                        break;
                    case "9\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 312);
                        break;
                    // Group 10 adds 39 × 9 = 351. The leading number has two digits from here on.
                    // Matching still compares the whole string, so "10\Class 1" never collides
                    // with "1\Class 1".
                    case "10\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 + 351);
                        break;
                    case "10\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 + 351);
                        break;
                    case "10\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 + 351);
                        break;
                    // From group 11 on, the source drops the space after the plus sign. This is
                    // only formatting, and the sum still follows 39 × (N − 1): 39 × 10 = 390.
                    case "11\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +390);
                        break;
                    case "11\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +390);
                        break;
                    case "11\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +390);
                        break;
                    // Group 12 adds 39 × 11 = 429. For example, "12\Class 3" resolves to Class3 +
                    // 429.
                    case "12\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +429);
                        break;
                    case "12\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +429);
                        break;
                    case "12\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +429);
                        break;
                    // Group 13 adds 39 × 12 = 468.
                    case "13\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +468);
                        break;
                    case "13\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +468);
                        break;
                    case "13\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +468);
                        break;
                    // Group 14 adds 39 × 13 = 507. For example, "14\Class 1" becomes Class1 + 507.
                    case "14\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +507);
                        break;
                    case "14\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +507);
                        break;
                    case "14\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +507);
                        break;
                    // Group 15 adds 39 × 14 = 546.
                    case "15\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +546);
                        break;
                    case "15\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +546);
                        break;
                    case "15\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +546);
                        break;
                    // Group 16 adds 39 × 15 = 585. For example, "16\Class 2" resolves to Class2 +
                    // 585.
                    case "16\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +585);
                        break;
                    case "16\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +585);
                        break;
                    case "16\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +585);
                        break;
                    // Group 17 adds 39 × 16 = 624.
                    case "17\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +624);
                        break;
                    case "17\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +624);
                        break;
                    case "17\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +624);
                        break;
                    // Group 18 adds 39 × 17 = 663.
                    case "18\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +663);
                        break;
                    case "18\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +663);
                        break;
                    case "18\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +663);
                        break;
                    // Group 19 adds 39 × 18 = 702. For example, "19\Class 3" resolves to Class3 +
                    // 702.
                    case "19\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +702);
                        break;
                    case "19\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +702);
                        break;
                    case "19\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +702);
                        break;
                    // Group 20 is the last one this branch recognises. It adds 39 × 19 = 741, the
                    // largest offset passed for PAT806 and PAT886.
                    case "20\\Class 1":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class1 +741);
                        break;
                    case "20\\Class 2":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class2 +741);
                        break;
                    case "20\\Class 3":
                        SaveAutoConfigurationClass(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT806.Class3 +741);
                        break;
                    // Any name not listed above lands here and nothing is saved, with no message
                    // or exception. Examples are "21\Class 1", "1\Class 4", "1/Class 1" with a
                    // forward slash, and a name that differs only in case.
                    default:
                        break;
                }
            }
            else if (_selectedMeter.Model == DaslFetcher.Meters.Meter.MeterModel.PAT815 || _selectedMeter.Model == DaslFetcher.Meters.Meter.MeterModel.PAT805 || _selectedMeter.Model == DaslFetcher.Meters.Meter.MeterModel.PAT810)
            {
                // This switch runs only when the model is neither PAT806 nor PAT886 and is one of
                // PAT815, PAT805 or PAT810. Those three share SettingsEnumPAT805 and
                // SaveAutoConfigurationClassPAT805. A model that matches neither test skips both
                // switches silently.
                switch (NodeName)
                {
                    // The same sixty node names are recognised as in the first branch, but here
                    // the offset is 24 × (N − 1). Group 1 passes the base members of
                    // SettingsEnumPAT805 unchanged.
                    case "1\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1);
                        break;
                    case "1\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2);
                        break;
                    case "1\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3);
                        break;
                    // Group 2 adds 24, against 39 for the same name in the first branch. For
                    // example, "2\Class 1" becomes SettingsEnumPAT805.Class1 + 24.
                    case "2\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 24);
                        break;
                    case "2\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 24);
                        break;
                    case "2\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 24);
                        break;
                    // Group 3 adds 24 × 2 = 48. For example, "3\Class 2" resolves to Class2 + 48,
                    // where the first branch would give Class2 + 78.
                    case "3\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 48);
                        break;
                    case "3\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 48);
                        break;
                    case "3\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 48);
                        break;
                    // Group 4 adds 24 × 3 = 72.
                    case "4\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 72);
                        break;
                    case "4\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 72);
                        break;
                    case "4\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 72);
                        break;
                    // Group 5 adds 24 × 4 = 96. For example, "5\Class 3" becomes Class3 + 96.
                    case "5\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 96);
                        break;
                    case "5\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 96);
                        break;
                    case "5\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 96);
                        break;
                    // Group 6 adds 24 × 5 = 120. Each offset here is exactly 24 more than the one
                    // in the group before.
                    case "6\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 120);
                        break;
                    case "6\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 120);
                        break;
                    case "6\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 120);
                        break;
                    // Group 7 adds 24 × 6 = 144.
                    case "7\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 144);
                        break;
                    case "7\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 144);
                        break;
                    case "7\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 144);
                        break;
                    // Group 8 adds 24 × 7 = 168. For example, "8\Class 1" resolves to Class1 +
                    // 168.
                    case "8\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 168);
                        break;
                    case "8\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 168);
                        break;
                    case "8\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 168);
                        break;
                    // Group 9 adds 24 × 8 = 192.
                    case "9\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 192);
                        break;
                    case "9\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 192);
                        break;
                    case "9\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 192);
                        break;
                    // Group 10 adds 24 × 9 = 216. As in the first branch, the two-digit prefix is
                    // matched as a whole string.
                    case "10\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 216);
                        break;
                    case "10\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 216);
                        break;
                    case "10\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 216);
                        break;
                    // Group 11 adds 24 × 10 = 240. For example, "11\Class 2" resolves to Class2 +
                    // 240.
                    case "11\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 240);
                        break;
                    case "11\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 240);
                        break;
                    case "11\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 240);
                        break;
                    // Group 12 adds 24 × 11 = 264.
                    case "12\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 264);
                        break;
                    case "12\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 264);
                        break;
                    case "12\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 264);
                        break;
                    // Group 13 adds 24 × 12 = 288.
                    case "13\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 288);
                        break;
                    case "13\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 288);
                        break;
                    case "13\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 288);
                        break;
                    // Group 14 adds 24 × 13 = 312. This is the same number the first branch uses
                    // for group 9, a coincidence of the two strides, 24 × 13 and 39 × 8.
                    case "14\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 312);
                        break;
                    case "14\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 312);
                        break;
                    case "14\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 312);
                        break;
                    // Group 15 adds 24 × 14 = 336. For example, "15\Class 3" becomes Class3 + 336.
                    case "15\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 336);
                        break;
                    case "15\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 336);
                        break;
                    case "15\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 336);
                        break;
                    // Group 16 adds 24 × 15 = 360.
                    case "16\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 360);
                        break;
                    case "16\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 360);
                        break;
                    case "16\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 360);
                        break;
                    // Group 17 adds 24 × 16 = 384.
                    case "17\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 384);
                        break;
                    case "17\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 384);
                        break;
                    case "17\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 384);
                        break;
                    // Group 18 adds 24 × 17 = 408. For example, "18\Class 1" resolves to Class1 +
                    // 408.
                    case "18\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 408);
                        break;
                    case "18\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 408);
                        break;
                    case "18\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 408);
                        break;
                    // Group 19 adds 24 × 18 = 432.
                    case "19\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 432);
                        break;
                    case "19\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 432);
                        break;
                    case "19\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 432);
                        break;
                    // Group 20 is the last group for this family. It adds 24 × 19 = 456, the
                    // largest offset passed to SaveAutoConfigurationClassPAT805.
                    case "20\\Class 1":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class1 + 456);
                        break;
                    case "20\\Class 2":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class2 + 456);
                        break;
                    case "20\\Class 3":
                        SaveAutoConfigurationClassPAT805(DaslFetcher.Meters.PAT.Enum.SettingsEnumPAT805.Class3 + 456);
                        break;
                    // Unlisted names fall through silently, just as in the first branch. A name
                    // handled above still does nothing when the model is not one of the five
                    // checked.
                    default:
                        break;
                }
            }


        }
    }
}
