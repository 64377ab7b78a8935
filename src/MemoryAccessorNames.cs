// The game's memory accessor under the name that the path items use.
global using GameIO = MemoryAccessor;
