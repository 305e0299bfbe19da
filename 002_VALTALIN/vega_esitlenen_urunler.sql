-- The app's own link table, in the shop's database: one row per shop product linked to a Vega One stock item.
CREATE TABLE IF NOT EXISTS vega_esitlenen_urunler (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_product INT NOT NULL,
  presta_stok_kodu VARCHAR(64) NOT NULL,
  vega_stok_id INT NOT NULL,
  vega_stokkodu VARCHAR(64) NOT NULL,
  vega_mal_cinsi VARCHAR(255) NULL,
  add_time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  last_update_time DATETIME NULL
) DEFAULT CHARSET=utf8mb4;
