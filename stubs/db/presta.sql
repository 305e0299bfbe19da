-- Stand-in for PrestaShop's database: only the ps_* tables and columns the programs read or write,
-- with sample products. There is no ps_y (licence) table. Loaded after 002_VALTALIN/vega_esitlenen_urunler.sql.
CREATE TABLE ps_product (
  id_product INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  reference VARCHAR(64) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE ps_product_lang (
  id_product INT NOT NULL,
  id_lang INT NOT NULL,
  name VARCHAR(128) NOT NULL,
  PRIMARY KEY (id_product, id_lang)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE ps_stock_available (
  id_product INT NOT NULL,
  id_product_attribute INT NOT NULL DEFAULT 0,
  quantity INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id_product, id_product_attribute)
) DEFAULT CHARSET=utf8mb4;
-- Products 1-30 carry Vega codes STK100-STK129 as reference, 31-36 have none, 37-60 other codes.
INSERT INTO ps_product (id_product, reference)
WITH RECURSIVE n AS (SELECT 1 AS i UNION ALL SELECT i + 1 FROM n WHERE i < 60)
SELECT i, CASE WHEN i <= 30 THEN CONCAT('STK', 99 + i) WHEN i <= 36 THEN '' ELSE CONCAT('PS-', i) END FROM n;
INSERT INTO ps_product_lang (id_product, id_lang, name)
SELECT id_product, 10, CONCAT(ELT(1 + id_product % 5, 'Vida', 'Somun', 'Pul', 'Cıvata', 'Perçin'), ' Mağaza ', id_product) FROM ps_product
UNION ALL SELECT id_product, 1, CONCAT('Product ', id_product) FROM ps_product;
INSERT INTO ps_stock_available (id_product, id_product_attribute, quantity)
SELECT id_product, 0, (id_product * 7) % 50 FROM ps_product;
-- Sample links: two Vega items, and one code that Vega does not have.
INSERT INTO vega_esitlenen_urunler (id_product, presta_stok_kodu, vega_stok_id, vega_stokkodu, vega_mal_cinsi) VALUES
  (1, 'STK100', 100, 'STK100', 'Vida 100'),
  (2, 'STK101', 101, 'STK101', 'Somun 101'),
  (37, 'PS-37', 999, 'STK999', 'Eski Ürün');
