-- Schema TEAROOM for PostgreSQL, made from the mapping attributes of the entity classes in this folder, with the
-- plainest seed data. stubs/tearoom-db.sh loads it afresh as user tearoom into database XE.
SET client_encoding = 'UTF8';
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS TEAROOM CASCADE;
CREATE SCHEMA TEAROOM;
SET search_path = TEAROOM;

CREATE SEQUENCE SEQ_ACCOUNTS_PK;
CREATE SEQUENCE SEQ_CATEGORY_PK;
CREATE SEQUENCE SEQ_SORTIMENT_PK;
CREATE SEQUENCE SEQ_TABLES_PK;
CREATE SEQUENCE SEQ_TEA_PK;
CREATE SEQUENCE SEQ_USERS_PK;

CREATE TABLE ROLE (
    ROLE varchar PRIMARY KEY
);

CREATE TABLE USERS (
    USER_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_USERS_PK'),
    FIRSTNAME varchar NOT NULL,
    SURNAME varchar NOT NULL,
    LOGIN varchar,
    HESLO varchar,
    ROLE varchar NOT NULL REFERENCES ROLE
);

CREATE TABLE TABLE_STATUS (
    STATUS varchar PRIMARY KEY
);

CREATE TABLE TABLES (
    TABLE_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_TABLES_PK'),
    NAME varchar NOT NULL,
    STATUS varchar NOT NULL REFERENCES TABLE_STATUS
);

CREATE TABLE ACCOUNTS (
    ACCOUNT_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_ACCOUNTS_PK'),
    DATE_CLOSE timestamp,
    DATE_OPEN timestamp NOT NULL,
    TABLE_ID numeric REFERENCES TABLES,
    USER_ID numeric NOT NULL REFERENCES USERS
);

CREATE TABLE CATEGORY (
    CATEGORY_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_CATEGORY_PK'),
    NAME varchar NOT NULL,
    PARENT_CATEGORY_ID numeric REFERENCES CATEGORY
);

CREATE TABLE TYP_CAJE (
    TYP varchar PRIMARY KEY
);

CREATE TABLE ZEME_PUVODU (
    ZEME varchar PRIMARY KEY
);

CREATE TABLE TEA (
    TEA_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_TEA_PK'),
    NAME varchar NOT NULL,
    TYP varchar NOT NULL REFERENCES TYP_CAJE,
    ZEME varchar NOT NULL REFERENCES ZEME_PUVODU,
    FULL_DESCRIPTION text,
    IMAGE bytea
);

CREATE TABLE SORTIMENT (
    SORTIMENT_ID numeric PRIMARY KEY DEFAULT nextval('SEQ_SORTIMENT_PK'),
    NAME varchar NOT NULL,
    COST numeric,
    JEDNOTKA_MNOZSTVI varchar,
    MNOZSTVI numeric,
    CATEGORY_ID numeric REFERENCES CATEGORY,
    TEA_ID numeric REFERENCES TEA
);

CREATE TABLE ORDERS (
    ACCOUNT_ID numeric NOT NULL REFERENCES ACCOUNTS,
    SORTIMENT_ID numeric NOT NULL REFERENCES SORTIMENT,
    COST numeric NOT NULL,
    COUNT numeric NOT NULL,
    PRIMARY KEY (ACCOUNT_ID, SORTIMENT_ID)
);

INSERT INTO ROLE (ROLE) VALUES ('spravce'), ('obsluha');
INSERT INTO USERS (FIRSTNAME, SURNAME, LOGIN, HESLO, ROLE) VALUES
    ('Jana', 'Nováková', 'spravce', 'spravce', 'spravce'),
    ('Petr', 'Svoboda', 'obsluha', 'obsluha', 'obsluha');
INSERT INTO TABLE_STATUS (STATUS) VALUES ('0'), ('1');
INSERT INTO TABLES (NAME, STATUS) VALUES ('Stůl 1', '1'), ('Stůl 2', '1'), ('Stůl 3', '1'), ('Stůl 4', '1');
INSERT INTO TYP_CAJE (TYP) VALUES ('zelený'), ('černý'), ('oolong');
INSERT INTO ZEME_PUVODU (ZEME) VALUES ('Čína'), ('Japonsko'), ('Indie');
INSERT INTO TEA (NAME, TYP, ZEME, FULL_DESCRIPTION) VALUES
    ('Sencha', 'zelený', 'Japonsko', 'Japonský zelený čaj.'),
    ('Assam', 'černý', 'Indie', 'Silný černý čaj.'),
    ('Tie Guan Yin', 'oolong', 'Čína', 'Polofermentovaný čaj.'),
    ('Lung Ching', 'zelený', 'Čína', 'Mimo nabídku.');
INSERT INTO SORTIMENT (NAME, COST, TEA_ID) VALUES
    ('Sencha', 60, 1), ('Assam', 50, 2), ('Tie Guan Yin', 80, 3), ('Lung Ching', 0, 4);
