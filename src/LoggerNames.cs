// The program's log goes through FrameworkLog; other code names the same holder LogManager,
// AppLog or Px.
global using LogManager = FrameworkLog;
global using AppLog = FrameworkLog;
global using Px = FrameworkLog;
