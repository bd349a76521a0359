// The editor's files call the resource pack's FileHelper and TabFile (001) without naming its namespace.
global using ResourcePack;
