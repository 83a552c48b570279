-- Sample data for the stand-in database (not part of the program).
-- ORG1 has every certificate printed; ORG2 has one still waiting to be printed.

INSERT INTO organisations (organid, organident, organname) VALUES
    (1, 'ORG1', 'Harbour Care'),
    (2, 'ORG2', 'Hillside Homes');

INSERT INTO persons (organid, personident, password) VALUES
    (1, 'admin1', 'pass1'),
    (2, 'admin2', 'pass2');

-- Region EUWest2 is one of the names that the filter maps itself.
INSERT INTO appkeys VALUES ('sample-access-key', 'sample-secret-key', 'EUWest2', 'calronor-certificates', 'certificates/');

INSERT INTO traineetypes (typeid, organid, type) VALUES
    (1, 1, 'Staff'),
    (2, 1, 'Volunteer'),
    (3, 2, 'Staff');

INSERT INTO trainees (userid, organid, typeid, traineeaka) VALUES
    (1, 1, 1, 'Ann Baker'),
    (2, 1, 1, 'Carl Dunn'),
    (3, 1, 2, 'Eve Fox'),
    (4, 2, 3, 'Gus Hale');

INSERT INTO trainings (cbtident, organid, cbttitle) VALUES
    ('FIRE1', 1, 'Fire Safety'),
    ('MOVE1', 1, 'Moving and Handling: People Safely'),
    ('FIRE2', 2, 'Fire Safety');

INSERT INTO certificates (userid, cbtident, issuedate, certpath) VALUES
    (1, 'FIRE1', '2026-10-05', 'certs/1.pdf'),
    (2, 'FIRE1', '2026-10-19', 'certs/2.pdf'),
    (1, 'MOVE1', '2026-11-02', 'certs/3.PDF'),
    (3, 'MOVE1', '2026-11-23', 'certs/4.pdf'),
    (4, 'FIRE2', '2026-11-30', NULL);
