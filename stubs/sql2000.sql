-- PostgreSQL stand-in for the SQL Server 2000 database (Sql2000Conn); loaded by scripts/start.sh on every start.
drop table if exists test, orders, customers;
drop domain if exists image;
create domain image as bytea;

create table Customers (
  CustomerID varchar(5) primary key,
  CompanyName varchar(40),
  ContactName varchar(30),
  City varchar(15),
  Region varchar(15),
  Country varchar(15)
);

create table Orders (
  OrderID int primary key,
  CustomerID varchar(5) references Customers,
  OrderDate timestamp,
  Freight numeric(10,2)
);

insert into Customers values
  ('ALFKI', 'Alfreds Futterkiste', 'Maria Anders', 'Berlin', null, 'Germany'),
  ('ANATR', 'Ana Trujillo Emparedados', 'Ana Trujillo', 'Mexico D.F.', null, 'Mexico'),
  ('BONAP', 'Bon app''', 'Laurence Lebihan', 'Marseille', null, 'France'),
  ('GREAL', 'Great Lakes Food Market', 'Howard Snyder', 'Eugene', 'OR', 'USA'),
  ('HUNGC', 'Hungry Coyote Import Store', 'Yoshi Latimer', 'Elgin', 'OR', 'USA'),
  ('PARIS', 'Paris specialites', 'Marie Bertrand', 'Paris', null, 'France');

-- PARIS has no orders
insert into Orders values
  (10643, 'ALFKI', '1997-08-25', 29.46),
  (10692, 'ALFKI', '1997-10-03', 61.02),
  (10308, 'ANATR', '1996-09-18', 1.61),
  (10625, 'ANATR', '1997-08-08', 43.90),
  (10331, 'BONAP', '1996-10-16', 10.19),
  (10528, 'GREAL', '1997-05-06', 3.35),
  (10589, 'GREAL', '1997-07-04', 4.42),
  (10375, 'HUNGC', '1996-12-06', 20.12);
