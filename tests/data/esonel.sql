CREATE TABLE tree_objects(tree_object_id INTEGER PRIMARY KEY, parent_id INTEGER, type INTEGER, local_created_by TEXT NOT NULL DEFAULT '', local_modified_by TEXT NOT NULL DEFAULT '');
INSERT INTO tree_objects VALUES(1,-1,0,'insp',''),(2,1,1,'insp',''),(3,2,2,'insp','');
CREATE TABLE folders(folder_id INTEGER PRIMARY KEY, tree_object_id INTEGER, name TEXT, short_name TEXT); INSERT INTO folders VALUES(1,1,'Client A','CL'),(2,2,'Object A','OB'),(3,3,'Point 1','P1');
CREATE TABLE folder_details(folder_id INTEGER, full_name TEXT, address TEXT, city TEXT, post_code TEXT); INSERT INTO folder_details VALUES(1,'Client A Ltd','Street 1','City','00-001');
CREATE TABLE tests(id INTEGER PRIMARY KEY, tree_object_id INTEGER, name TEXT, date TEXT, utc_offset REAL, test_type TEXT, description TEXT, overall_score TEXT, measurement_data_id INTEGER, chart_status INTEGER);
INSERT INTO tests VALUES(1,3,'Riso','2024-01-01T10:00:00+00:00',1,'Manual','demo','good',1,0);
CREATE TABLE results_groups(group_id INTEGER PRIMARY KEY, test_id INTEGER); INSERT INTO results_groups VALUES(1,1);
CREATE TABLE results(id INTEGER PRIMARY KEY, group_id INTEGER, type TEXT, measurement_data_id INTEGER, measures_json TEXT);
INSERT INTO results VALUES(1,1,'Riso',1,'{"Metadata":"Riso","ValueStates":[{"Name":"MeasureResult","Value":"Pass"}],"DecimalUnitStates":[{"Name":"Riso","Destination":"PrimaryMeasureResult","DecimalUnit":{"Value":1.5,"Unit":"Ohm","Prefix":"giga","FlawedResult":"No","FormatResolution":"x_xx"}}]}');
