-- The tables that HF_Util reads and writes (PostgreSQL).

CREATE TABLE organisations (
    organid     serial PRIMARY KEY,
    organident  text NOT NULL UNIQUE,
    organname   text NOT NULL
);

-- The people who sign in for an organisation.
CREATE TABLE persons (
    personid    serial PRIMARY KEY,
    organid     int NOT NULL REFERENCES organisations,
    personident text NOT NULL,
    password    text NOT NULL
);

-- The storage keys: access key, secret key, region, bucket and subdirectory.
CREATE TABLE appkeys (
    accesskey    text NOT NULL,
    secretkey    text NOT NULL,
    region       text NOT NULL,
    bucketname   text NOT NULL,
    subdirectory text NOT NULL
);

CREATE TABLE traineetypes (
    typeid   serial PRIMARY KEY,
    organid  int NOT NULL REFERENCES organisations,
    type     text NOT NULL
);

CREATE TABLE trainees (
    userid     serial PRIMARY KEY,
    organid    int NOT NULL REFERENCES organisations,
    typeid     int NOT NULL REFERENCES traineetypes,
    traineeaka text NOT NULL
);

CREATE TABLE trainings (
    cbtident  text PRIMARY KEY,
    organid   int NOT NULL REFERENCES organisations,
    cbttitle  text NOT NULL
);

-- certpath is the storage key below the subdirectory; it stays empty until the certificate
-- is printed.
CREATE TABLE certificates (
    certid    serial PRIMARY KEY,
    userid    int NOT NULL REFERENCES trainees,
    cbtident  text NOT NULL REFERENCES trainings,
    issuedate date NOT NULL,
    certpath  text
);

CREATE TABLE schedulerequests (
    requestid   serial PRIMARY KEY,
    organid     int NOT NULL REFERENCES organisations,
    requestedat timestamp NOT NULL
);

CREATE TABLE downloadlog (
    organid      int PRIMARY KEY REFERENCES organisations,
    downloadedat timestamp NOT NULL,
    certcount    int NOT NULL
);
