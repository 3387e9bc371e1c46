namespace uk.co.brirodex.pocketuniverse.progress
{
    public enum AchievementKeys
    {
        PlaceStar,
        CrashMeteors,
        MoonToGasGiant,
        LavaAndIce,
        DevelopLife,
        KillLifeViaMeteor,
        KillLifeViaCold,
        KillLifeViaHeat,
        MoveFarAway,
        CreateSol
    }
}
