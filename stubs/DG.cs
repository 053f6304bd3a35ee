// Stand-in for the DG namespace of an outside library: the game's files only say `using DG;`.
namespace DG { }
