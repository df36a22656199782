CREATE TABLE Settings(property TEXT, value TEXT); INSERT INTO Settings VALUES('meterModel','MPI-540');
CREATE TABLE Tree(idNode INTEGER PRIMARY KEY, idParentNode INTEGER, typeNode INTEGER, shortName TEXT, name TEXT, dateTime TEXT);
INSERT INTO Tree VALUES(1,-1,0,'CL','Client A','2024-01-01 10:00:00'),(2,1,1,'OB','Object A','2024-01-01 10:00:00'),(3,2,2,'P1','Socket 1','2024-01-01 10:00:00');
CREATE TABLE TreeValue(idNode INTEGER, property INTEGER, value TEXT); INSERT INTO TreeValue VALUES(1,1,'City'),(1,2,'00-001'),(1,3,'Street 1'),(3,13,'SN0001');
CREATE TABLE Measurement(idMeasurement INTEGER PRIMARY KEY, idNode INTEGER, typeMeasurement TEXT, evaluate TEXT, dateTime TEXT);
INSERT INTO Measurement VALUES(1,3,'Zln','Correct','2024-01-01 10:05:00');
CREATE TABLE MeasurementValue(idMeasurement INTEGER, property TEXT, value TEXT); INSERT INTO MeasurementValue VALUES(1,'Zs.formattedWithUnit','0.52 Ω'),(1,'Ik.formattedWithUnit','442 A');
