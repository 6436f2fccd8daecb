CREATE DATABASE IF NOT EXISTS backend;
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
GRANT ALL ON backend.* TO 'backend'@'localhost';
USE backend;
CREATE TABLE IF NOT EXISTS WebsitePageMaster (
    WebsitePageMasterID INT AUTO_INCREMENT PRIMARY KEY,
    Page TEXT
);
CREATE TABLE IF NOT EXISTS CategoryMaster (
    ProductId INT AUTO_INCREMENT PRIMARY KEY,
    WebsitePageMasterID INT,
    Category TEXT
);
CREATE TABLE IF NOT EXISTS ContentMaster (
    ContentMasterID INT AUTO_INCREMENT PRIMARY KEY,
    PageID INT,
    ProductID INT,
    ProductName TEXT,
    Section TEXT,
    ContentText MEDIUMTEXT,
    UserId INT
);
INSERT IGNORE INTO WebsitePageMaster VALUES (1, 'Home'), (2, 'Products'), (3, 'About us');
INSERT IGNORE INTO CategoryMaster VALUES (1, 2, 'Chairs'), (2, 2, 'Tables'), (3, 1, 'News');
