-- Tables that the reader writes. InnoDB, so that one file's transaction rolls back whole.
CREATE TABLE IF NOT EXISTS story_topic (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  broadcastName VARCHAR(255)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS media (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS story (
  id INT AUTO_INCREMENT PRIMARY KEY,
  storyText TEXT,
  header VARCHAR(255),
  topicID INT,
  output TINYINT,
  expires DATETIME,
  sourceID INT,
  priority INT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS story_media (
  storyID INT NOT NULL,
  mediaID INT NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS story_tag (
  storyID INT NOT NULL,
  `key` VARCHAR(64) NOT NULL,
  `value` TEXT,
  `type` VARCHAR(32)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SourceTracking: one row a data source.
CREATE TABLE IF NOT EXISTS source (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL UNIQUE,
  description VARCHAR(255),
  type VARCHAR(32),
  url VARCHAR(512),
  details TEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AgentStatus: each module's current state.
CREATE TABLE IF NOT EXISTS agent_status (
  module VARCHAR(64) PRIMARY KEY,
  active TINYINT NOT NULL,
  message VARCHAR(255),
  intervalMinutes INT,
  updated DATETIME
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
