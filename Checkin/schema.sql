CREATE TABLE IF NOT EXISTS Person (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    personID TEXT,
    fullName TEXT,
    fullNameAscii TEXT,
    birthday TEXT,
    CCCD TEXT,
    CMND TEXT,
    gender TEXT,
    address TEXT,
    issueDate TEXT,
    phone TEXT,
    avatar TEXT,
    count INTEGER DEFAULT 0,
    personGroup_id INTEGER,
    isDeleted TEXT DEFAULT '0'
);
CREATE TABLE IF NOT EXISTS PersonGroup (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    isDeleted TEXT DEFAULT 'false'
);
CREATE TABLE IF NOT EXISTS Appear (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    personID TEXT,
    fullName TEXT,
    timeAppear TEXT,
    percent INTEGER DEFAULT 0,
    imagePath TEXT,
    elapsed INTEGER DEFAULT 0,
    isDeleted TEXT DEFAULT '0'
);
CREATE TABLE IF NOT EXISTS Session (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Text TEXT,
    Alphanumeric TEXT,
    AlphanumericIn TEXT,
    CheckinTime TEXT,
    ImagePlatePath TEXT,
    ImageFramePath TEXT,
    ImageTruckPath TEXT,
    Score REAL,
    CameraID TEXT,
    ProductName TEXT DEFAULT '',
    Status TEXT,
    CardID TEXT,
    IsDeleted TEXT DEFAULT '0'
);
