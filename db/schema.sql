-- SK0504 のマスタ: 会社 (kaisya) ごとの名称。何度流しても同じ状態になる
SET client_min_messages = warning;
BEGIN;
DROP TABLE IF EXISTS tenpo, tanto, dbnri, bunri, bumon, siire, maker, class, regmf, sname, toknm, bainm, mixmt;
CREATE TABLE tenpo (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE tanto (kaisya int, cd bigint, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE dbnri (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE bunri (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE bumon (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE siire (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE maker (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE class (kaisya int, cd int, nm text, PRIMARY KEY (kaisya, cd));
CREATE TABLE regmf (kaisya int, tenpo int, cd int, nm text, PRIMARY KEY (kaisya, tenpo, cd));
CREATE TABLE sname (kaisya int, main int, sub bigint, nm text, PRIMARY KEY (kaisya, main, sub));
CREATE TABLE toknm (kaisya int, tenpo int, cd int, nm text, PRIMARY KEY (kaisya, tenpo, cd));
CREATE TABLE bainm (kaisya int, tenpo int, cd int, nm text, PRIMARY KEY (kaisya, tenpo, cd));
CREATE TABLE mixmt (kaisya int, tenpo int, cd int, nm text, PRIMARY KEY (kaisya, tenpo, cd));

INSERT INTO tenpo VALUES (1, 1, '本店'), (1, 2, '駅前店'), (2, 1, '他社本店');
INSERT INTO tanto VALUES (1, 1001, '山田 太郎'), (1, 1002, '佐藤 花子'), (2, 9001, '他社担当');
INSERT INTO dbnri VALUES (1, 1, '食品'), (1, 2, '日用品');
INSERT INTO bunri VALUES (1, 101, '生鮮'), (1, 102, '菓子'), (1, 201, '洗剤');
INSERT INTO bumon VALUES (1, 10, '青果'), (1, 20, '精肉'), (1, 30, '日配');
INSERT INTO siire VALUES (1, 5001, '東京食品'), (1, 5002, '大阪商事');
INSERT INTO maker VALUES (1, 100, '山川製菓'), (1, 200, '海野乳業');
INSERT INTO class VALUES (1, 1, '定番'), (1, 2, '季節');
INSERT INTO regmf VALUES (1, 1, 1, '本店 1号レジ'), (1, 1, 2, '本店 2号レジ'),
  (1, 2, 1, '駅前店 1号レジ'), (1, 2, 2, '駅前店 2号レジ'), (1, 2, 3, '駅前店 3号レジ');
INSERT INTO sname VALUES (1, 9, 1, '週末特売'), (1, 9, 2, '月末特売'),
  (1, 22, 1, '一般'), (1, 22, 2, '会員'), (1, 22, 3, '法人'), (1, 5, 1, '他の名称');
COMMIT;
