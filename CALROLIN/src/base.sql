-- 数据文件 base.res 的表结构和初始数据（由构建用 sqlite3 生成 build/base.res）
CREATE TABLE sys_info_software (first_run_time INTEGER NOT NULL DEFAULT 0, app_type INTEGER NOT NULL DEFAULT 0, last_run_time INTEGER NOT NULL DEFAULT 0);
INSERT INTO sys_info_software (first_run_time, app_type, last_run_time) VALUES (0, 0, 0);

-- 用户：password 为 Common.GetMD5Hash(密码)，user_type 为 UserObject.UserType（0 正常，2 超级用户）
CREATE TABLE sys_info_user (user_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, user_name TEXT(64) NOT NULL UNIQUE, password TEXT(32) NOT NULL, user_type INTEGER NOT NULL DEFAULT 0);
INSERT INTO sys_info_user (user_name, password, user_type) VALUES ('system', '54b53072540eeeb8f8e9343e71f28176', 2);
INSERT INTO sys_info_user (user_name, password, user_type) VALUES ('user', 'ee11cbb19052e40b07aac0ca060c23ee', 0);

CREATE TABLE app_dic_taxpayer_type (taxpayer_type_id INTEGER PRIMARY KEY NOT NULL, taxpayer_type_name TEXT(64) NOT NULL);
INSERT INTO app_dic_taxpayer_type (taxpayer_type_id, taxpayer_type_name) VALUES (1, '一般纳税人');
INSERT INTO app_dic_taxpayer_type (taxpayer_type_id, taxpayer_type_name) VALUES (2, '小规模纳税人');

CREATE TABLE app_dic_taxrate_level (taxrate_level_id INTEGER PRIMARY KEY NOT NULL, talrate_level_value REAL NOT NULL);
CREATE TABLE app_dic_taxrate_item (id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,parent_taxrate_item_id  TEXT(40) NOT NULL DEFAULT -1,taxrate_item_name  TEXT(256) NOT NULL,taxrate_item_showname  TEXT(128) NOT NULL,is_leaf_item  INTEGER NOT NULL DEFAULT 0);
CREATE TABLE app_dic_taxrate (taxrate_id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,taxpayer_type_id  INTEGER NOT NULL,taxrate_level_id  INTEGER NOT NULL,taxrate_value  REAL NOT NULL);
CREATE TABLE app_cfg_cost_item (cost_item_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, cost_item_name TEXT(128) NOT NULL, taxrate_item_id TEXT(40));

CREATE TABLE register_info (machine_code TEXT, register_code TEXT);
CREATE TABLE app_log_import_taxrate (importTime TEXT);
CREATE TABLE app_log_update_taxrate (updateTime TEXT);

CREATE TABLE app_data_supplier_compare (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, user_id TEXT, compare_name TEXT, compare_date TEXT, best_supplier_id INTEGER, qiyesuodeshui REAL, zengzhishuijifujia REAL);
CREATE TABLE app_data_supplier_compare_detail (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, compare_id INTEGER NOT NULL, supplier_id INTEGER, supplier_name TEXT, supplier_type TEXT);
CREATE TABLE app_data_supplier_compare_detail_taxrate_item (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, compare_id INTEGER NOT NULL, compare_detail_id INTEGER NOT NULL, taxrate_item_id TEXT(40), taxrate_item_offer_name TEXT, taxrate_value REAL, offer_price REAL);

CREATE TABLE app_data_cost_structure_analyze (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, user_id TEXT, analyze_name TEXT, analyze_date TEXT, outputTax REAL, inputTax REAL, totalCostNoTax REAL, businessTaxrate REAL);
CREATE TABLE app_data_cost_structure_analyze_row (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, analyze_id INTEGER NOT NULL, rowName TEXT, afterChange REAL, beforeChange REAL, isPercent INTEGER);
