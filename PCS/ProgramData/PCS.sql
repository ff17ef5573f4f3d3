-- Factory-reset defaults by hardware code (ID_HW), read by the ModBus library's ReadSqliteDbbyID_HW.
-- Regenerate with: sqlite3 PCS.DB < PCS.sql
-- *_Present: 0 not present, 1 enabled, 2 disabled. Ir, Ii, Ig: factors of In; Isd: factor of Ir;
-- Tr, Tsd, Tg, Tdn in s; N in %; Idn in A; *_I2T: 1 on, 0 off.
CREATE TABLE FactoryResetParam (ID_HW INTEGER PRIMARY KEY, Thermal_Present INTEGER, Isd_Present INTEGER, Ii_Present INTEGER,
    Ig_Present INTEGER, Idn_Present INTEGER, N_Present INTEGER, Ir DOUBLE, Tr DOUBLE, Isd DOUBLE, Tsd DOUBLE, Isd_I2T INTEGER,
    Ii DOUBLE, Ig DOUBLE, Tg DOUBLE, Ig_I2T INTEGER, N DOUBLE, Idn DOUBLE, Tdn DOUBLE);
INSERT INTO FactoryResetParam VALUES (5382, 1, 1, 1, 1, 0, 1, 1, 3, 6, 0.1, 0, 12, 0.5, 0.2, 0, 100, 0.3, 0);
INSERT INTO FactoryResetParam VALUES (4355, 1, 1, 1, 1, 1, 1, 1, 3, 6, 0.05, 0, 12, 0.5, 0.1, 0, 100, 1, 0);
