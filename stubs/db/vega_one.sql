-- Stand-in for the Vega One ERP database (served to the programs by VegaSqlServer): the stock card,
-- unit and stock-movement tables the queries read, with sample rows.
CREATE TABLE F0101TBLBIRIMLEREX (
  IND INT NOT NULL PRIMARY KEY,
  BIRIMADI VARCHAR(32) NOT NULL,
  KDV INT NOT NULL
) DEFAULT CHARSET=utf8mb4;
INSERT INTO F0101TBLBIRIMLEREX VALUES (1, 'ADET', 20), (2, 'KG', 10), (3, 'METRE', 20);
CREATE TABLE F0101TBLSTOKLAR (
  IND INT NOT NULL PRIMARY KEY,
  STOKKODU VARCHAR(64) NOT NULL,
  MALINCINSI VARCHAR(255) NOT NULL,
  KALAN DECIMAL(18,3) NULL,
  ALISFIYATI DECIMAL(18,3) NULL,
  APB VARCHAR(8) NULL,
  MALIYET DECIMAL(18,3) NULL,
  BIRIMEX INT NULL,
  STATUS INT NULL
) DEFAULT CHARSET=utf8mb4;
-- IND 1-3 are system rows (IND < 100) and 225-229 are passive (STATUS 0): the queries leave both out,
-- which leaves 125 active items (IND 100-224; 120 has STATUS NULL, which counts as active).
INSERT INTO F0101TBLSTOKLAR
WITH RECURSIVE n AS (SELECT 1 AS i UNION ALL SELECT i + 1 FROM n WHERE i < 229)
SELECT i, CONCAT('STK', i), CONCAT(ELT(1 + i % 5, 'Vida', 'Somun', 'Pul', 'Cıvata', 'Perçin'), ' ', i),
       i % 40, 10 + i % 7 + 0.125, IF(i % 10 = 0, 'USD', 'TL'), 9 + i % 7 + 0.5, 1 + i % 3,
       CASE WHEN i >= 225 THEN 0 WHEN i = 120 THEN NULL ELSE 1 END
FROM n WHERE i < 4 OR i >= 100;
-- Stock movements: every item from 100 on takes stock in; items with IND % 4 <> 0 also sell some,
-- in quarters, so most remainders are fractional (GIREN 10 and CIKAN 2.5 leave "7,50").
CREATE TABLE F0101TBLSTOKHAREKETLERI (
  IND INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  STOKNO INT NOT NULL,
  GIREN DECIMAL(18,3) NULL,
  CIKAN DECIMAL(18,3) NULL
) DEFAULT CHARSET=utf8mb4;
INSERT INTO F0101TBLSTOKHAREKETLERI (STOKNO, GIREN, CIKAN)
SELECT IND, 10 + IND % 17, NULL FROM F0101TBLSTOKLAR WHERE IND >= 100
UNION ALL SELECT IND, NULL, (IND % 4) * 2.5 FROM F0101TBLSTOKLAR WHERE IND >= 100 AND IND % 4 <> 0;
