-- Schema and sample data of the blog database (SQLite, through the SQL Server stand-in).
CREATE TABLE bmv_Blogs (
    BlogId INTEGER PRIMARY KEY AUTOINCREMENT,
    BlogName NVARCHAR(100) NOT NULL
);

CREATE TABLE bmv_Posts (
    PostId UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    BlogId INTEGER NOT NULL REFERENCES bmv_Blogs (BlogId),
    PostCaption NVARCHAR(200) NOT NULL,
    PostDateTime DATETIME NOT NULL,
    FriendlyUrl NVARCHAR(200) NOT NULL,
    PostText NTEXT
);

INSERT INTO bmv_Blogs (BlogName) VALUES ('First Blog');
INSERT INTO bmv_Blogs (BlogName) VALUES ('Second Blog');

INSERT INTO bmv_Posts VALUES ('0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d01', 1, 'Hello World', '2008-10-05 09:30:00', 'hello-world', 'The first post of the first blog.');
INSERT INTO bmv_Posts VALUES ('0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d02', 1, 'Routing in MVC', '2008-10-20 14:00:00', 'routing-in-mvc', 'How the routes of this blog are set up.');
INSERT INTO bmv_Posts VALUES ('0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d03', 1, 'LINQ to SQL', '2008-11-02 18:15:00', 'linq-to-sql', 'Reading posts with LINQ to SQL.');
INSERT INTO bmv_Posts VALUES ('0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d04', 1, 'A New Year', '2009-01-01 00:00:00', 'a-new-year', 'The first post of 2009.');
INSERT INTO bmv_Posts VALUES ('0c7a1d5e-8b2f-4f1e-9a6d-3e1f2b4c5d05', 2, 'Second Blog Opens', '2008-10-05 12:00:00', 'second-blog-opens', 'The first post of the second blog.');
