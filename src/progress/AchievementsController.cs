/*
 * Registers the game's achievements and decides when some of them fire. Each achievement pairs a
 * key, title and text with a sprite from AchievementSprites by position. All of them share one
 * callback that posts a notification with a 5 second value. Triggers pass through this class's
 * tutorial check, except in Reset, which calls the base trigger directly with false.
 */
using uk.co.lorririo.components.achievements;
using uk.co.brirodex.pocketuniverse.game.bodies;
namespace uk.co.brirodex.pocketuniverse.progress
{
    public class AchievementsController : AchievementsManager
    {
        public override void RegisterAchievements()
        {
            // Indexed 0 to 9 below, so this array needs at least ten sprites in that order.
            var sprites = Bootstrap.GetInstance().Resources.Sprites.AchievementSprites;
            var callback = new UnityEngine.Events.UnityAction<Achievement>(a =>
            {
                Bootstrap.GetInstance().Game.HeadsUpDisplay.HeadsUpDisplayView.NotificationsView.PostAchievement(a.Name, a.Description, true, 5f, a.Sprite);
            });
            RegisterAchievement(new Achievement(AchievementKeys.PlaceStar, "Let There Be Light", "You have placed your first star and have created heat and light in an otherwise barren universe.", sprites[0], callback));
            RegisterAchievement(new Achievement(AchievementKeys.CrashMeteors, "Humble Beginnings", "The first of many collisions needed to create a vast array of planets.", sprites[1], callback));
            RegisterAchievement(new Achievement(AchievementKeys.MoonToGasGiant, "The Great Journey", "From a simple rocky moon you have forged a path for it to become a massive Gas Giant.", sprites[2], callback));
            RegisterAchievement(new Achievement(AchievementKeys.LavaAndIce, "A Song Of Fire And Ice", "Two complete opposites combine to create something new.", sprites[3], callback));
            RegisterAchievement(new Achievement(AchievementKeys.DevelopLife, "Life Begins ", "The perfect conditions for life have been met and life has started thriving on a planet.", sprites[4], callback));
            RegisterAchievement(new Achievement(AchievementKeys.KillLifeViaMeteor, "Deep Impact", "Life can survive a lot of things, but a direct impact from a meteor of this size is not one of them.", sprites[5], callback));
            RegisterAchievement(new Achievement(AchievementKeys.KillLifeViaCold, "The Big Freeze", "Not all life is meant to last. Due to the lack of heat you have eradicated all life on a planet!", sprites[6], callback));
            RegisterAchievement(new Achievement(AchievementKeys.KillLifeViaHeat, "Feel the Burn", "Just like Icarus, the life on this planet flew too close to the sun.", sprites[7], callback));
            RegisterAchievement(new Achievement(AchievementKeys.MoveFarAway, "A Galaxy Far Far Away", "The center isn't for everyone, some like to go their own way.", sprites[8], callback));
            RegisterAchievement(new Achievement(AchievementKeys.CreateSol, "There's No Place Like Home", "One star, four gas giants and four planets. Its just like home sweet home.", sprites[9], callback));
        }
        /// <summary>
        /// Triggers are ignored while the tutorial is active.
        /// </summary>
        public override void TriggerAchievement(object key, bool complete = true)
        {
            if (Bootstrap.GetInstance().Tutorial.gameObject.activeSelf)
            {
                return;
            }
            base.TriggerAchievement(key, complete);
        }
        public void CheckOnLaunchAchievments(SimpleBody body)
        {
            // CreateSol needs exactly nine children under Universe, with CountBodies giving 1, 4
            // and 4 at indices 0, 1 and 2. Any other split or child count triggers nothing.
            if (Bootstrap.GetInstance().Game.Universe.childCount==9)
            {
                   int[] count = Bootstrap.GetInstance().Game.Journal.CountBodies();

                    if (count[0] == 1 && count[1] == 4 && count[2] == 4)
                    {
                        TriggerAchievement(AchievementKeys.CreateSol);
                    }
            }

            // Checked separately from the check above, so a star launched as the ninth body can
            // trigger both achievements.
            if (body.Type == SimpleBody.BodyType.Star)
            {
                TriggerAchievement(AchievementKeys.PlaceStar);
            }
        }

        /// <summary>
        /// Marks every achievement as not complete, also while the tutorial is active, by going
        /// past the check in TriggerAchievement.
        /// </summary>
        public void Reset()
        {
            foreach(var achievement in achievements)
            {
                base.TriggerAchievement(achievement.Key, false);
            }
        }
    }
}
