-- The log database that Monitor/TestMysqlTimeout reads on dbserver.example, served by MariaDB.
create table if not exists weblog_20090225 (id int primary key);
insert ignore into weblog_20090225 (id) values (1), (2), (3), (4);
