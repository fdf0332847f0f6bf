-- The tool's own store. Columns are named as the entity properties, so rows map back to them.
CREATE DATABASE IF NOT EXISTS compirate;
CREATE USER IF NOT EXISTS 'compirate'@'localhost' IDENTIFIED BY 'compirate';
-- the store, and the databases whose names start with it (the tests make compirate_sample)
GRANT ALL PRIVILEGES ON `compirate%`.* TO 'compirate'@'localhost';
USE compirate;

CREATE TABLE IF NOT EXISTS projectinfo (
    ProjectId INT NOT NULL PRIMARY KEY,
    ProjectName VARCHAR(255) NOT NULL DEFAULT '',
    DbName VARCHAR(255) NOT NULL DEFAULT '',
    ProjectDescription VARCHAR(1000) NOT NULL DEFAULT '',
    NameSpace VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS databaseinfo (
    ProjectId INT NOT NULL,
    ProjectName VARCHAR(255) NOT NULL DEFAULT '',
    DatabaseName VARCHAR(255) NOT NULL,
    DatabaseType VARCHAR(255) NOT NULL DEFAULT '',
    ConnectionString VARCHAR(1000) NOT NULL DEFAULT '',
    ODBCDatabaseType VARCHAR(255) NOT NULL DEFAULT '',
    ODBCConnectionString VARCHAR(1000) NOT NULL DEFAULT '',
    Server VARCHAR(255) NOT NULL DEFAULT '',
    UserId VARCHAR(255) NOT NULL DEFAULT '',
    Password VARCHAR(255) NOT NULL DEFAULT '',
    SchemaName VARCHAR(255) NOT NULL DEFAULT '',
    PRIMARY KEY (ProjectId, DatabaseName)
);

CREATE TABLE IF NOT EXISTS domainobjectinfo (
    Id VARCHAR(255) NOT NULL,
    ProjectId INT NOT NULL,
    ProjectName VARCHAR(255) NOT NULL DEFAULT '',
    ClassName VARCHAR(255) NOT NULL DEFAULT '',
    DatabaseName VARCHAR(255) NOT NULL DEFAULT '',
    DbTableName VARCHAR(255) NOT NULL DEFAULT '',
    DomainObjectAttributes VARCHAR(1000) NOT NULL DEFAULT '',
    DomainObjectDescription VARCHAR(1000) NOT NULL DEFAULT '',
    DomainObjectName VARCHAR(255) NOT NULL DEFAULT '',
    Inherits VARCHAR(1000) NOT NULL DEFAULT '',
    Namespace VARCHAR(255) NOT NULL DEFAULT '',
    OutputPath VARCHAR(1000) NOT NULL DEFAULT '',
    Usings VARCHAR(1000) NOT NULL DEFAULT '',
    PRIMARY KEY (ProjectId, Id)
);

CREATE TABLE IF NOT EXISTS propertyinfo (
    DomainObjectId VARCHAR(255) NOT NULL,
    Id VARCHAR(255) NOT NULL,
    ProjectId INT NOT NULL,
    ProjectName VARCHAR(255) NOT NULL DEFAULT '',
    DatabaseName VARCHAR(255) NOT NULL DEFAULT '',
    PropertyName VARCHAR(255) NOT NULL DEFAULT '',
    ColumnName VARCHAR(255) NOT NULL DEFAULT '',
    DataType VARCHAR(255) NOT NULL DEFAULT '',
    IsNullable BOOLEAN NOT NULL DEFAULT 0,
    IsKey BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (ProjectId, DomainObjectId, Id)
);

INSERT IGNORE INTO projectinfo (ProjectId, ProjectName, DbName, ProjectDescription, NameSpace)
VALUES (1, 'SampleProject', 'compirate', 'A sample project', 'Com.Sample');
