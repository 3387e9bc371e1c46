namespace uk.co.brirodex.pocketuniverse.statemachine
{
    public enum GameState
    {
        MainMenu,
        Play,
        PauseMenu,
        SettingsMenu,
        AchievementsMenu
    }
}
