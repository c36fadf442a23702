/*
 * Namespaces named by using lines of the form files; they hold no types of their own.
 */
namespace EvnoMex_SWMM5 { }
namespace EvnoMex.EvnoMex_SWMM5 { }
