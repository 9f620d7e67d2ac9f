// The tests share the engine's static state (Screen, Time.timeScale, StaticDataSingleton's statics,
// Scene_Common_Variables), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
