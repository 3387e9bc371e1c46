using System;
namespace uk.co.brirodex.pocketuniverse
{
    public static class NameGenerator
    {
        private static readonly Random random = new Random();
        private static readonly string[] Prefixes = { "Andro", "Orio", "Lyra", "Vela" };
        private static readonly string[] Suffixes = { "meda", "nis", "tara" };

        public static string GenerateGalaxyName()
        {
            return Prefixes[random.Next(Prefixes.Length)] + Suffixes[random.Next(Suffixes.Length)] + "-" + random.Next(100, 1000);
        }
    }
}
