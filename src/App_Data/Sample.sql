CREATE TABLE Products (ProductID INTEGER PRIMARY KEY, ProductName TEXT, UnitPrice REAL, UnitsInStock INTEGER);
INSERT INTO Products VALUES (1, 'Chai', 18, 39), (2, 'Chang', 19, 17), (3, 'Aniseed Syrup', 10, 13), (4, 'Tofu', 23.25, 35),
    (5, 'Konbu', 6, 24);
