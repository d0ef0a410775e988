/*
 * Builds one species and every star, gender and color variant of an animal into the shared species
 * and animal dictionaries from local settings rather than bundle data. define takes the species id
 * first, then one id per variant from the common counter, and registers name and description texts
 * for each xmlid. The static arrays supply full value sets for constructor arguments.
 */
using System.Collections.Generic;
using Animals;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Animal = Animals.Animal;
using Species = Animals.Species;

namespace LocalGame.LocalModel
{
    class LocalAnimalDefinition : LocalDefinition
    {
        public string xmlId;
        public string translatedName;
        public string localPath;

        public EnumTypes.AnimalColor[] colors;
        public uint[] stars;
        public EnumTypes.Gender[] genders;

        public LocalAnimalDefinition(string xmlId, string translatedName, string localPath,
            EnumTypes.AnimalColor[] colors, uint[] stars, EnumTypes.Gender[] genders)
        {
            this.xmlId = xmlId;
            this.translatedName = translatedName;
            this.localPath = localPath;

            this.colors = colors;
            this.stars = stars;
            this.genders = genders;
        }

        /// <summary>
        /// Every color passed in must have a key here, or the lookup in define throws.
        /// </summary>
        static Dictionary<EnumTypes.AnimalColor, string> colorSuffixes = new Dictionary<EnumTypes.AnimalColor, string>()
        {
            { EnumTypes.AnimalColor.NORMAL,     ".normal"},
            { EnumTypes.AnimalColor.MELANISTIC, ".melanistic"},
            { EnumTypes.AnimalColor.ALBINO,     ".albino"}
        };

        /// <summary>
        /// Males get an empty suffix, so a male xmlid runs straight from the base name to the stars
        /// part.
        /// </summary>
        static Dictionary<EnumTypes.Gender, string> genderSuffixes = new Dictionary<EnumTypes.Gender, string>()
        {
            { EnumTypes.Gender.FEMALE,  ".female"},
            { EnumTypes.Gender.MALE,    ""}
        };

        public static EnumTypes.AnimalColor[] colorsNorMelAlb = new EnumTypes.AnimalColor[] 
        {
            EnumTypes.AnimalColor.NORMAL,
            EnumTypes.AnimalColor.MELANISTIC,
            EnumTypes.AnimalColor.ALBINO
        };
        public static uint[] starsAll = new uint[] { 0, 1, 2, 3 };
        public static EnumTypes.Gender[] gendersAll = new EnumTypes.Gender[] { EnumTypes.Gender.MALE, EnumTypes.Gender.FEMALE };

        public override void define()
        {
            Species lSpecies = new Species();
            lSpecies.Id = nextId++;
            lSpecies.Xmlid = localXmlid(xmlId, translatedName);
            lSpecies.localPath = this.localPath;

            Species.Dictionary[lSpecies.Id] = lSpecies;

            // Stars form the outer loop and colors the inner one, so ids follow that order.
            // Example: starsAll, gendersAll and colorsNorMelAlb give 4 × 2 × 3 = 24 animals with
            // ids right after the species id; duplicate array values create separate animals
            // sharing one xmlid.
            for (int starsIndex = 0; starsIndex < stars.Length; starsIndex++)
            {
                uint star = stars[starsIndex];
                // Zero stars adds nothing. Example: xmlId "deer", female, 2 stars, albino gives
                // "deer.female.2.albino".
                string starStr = (star > 0) ? "." + star.ToString() : string.Empty;
                for (int genderIndex = 0; genderIndex < genders.Length; genderIndex++)
                {
                    EnumTypes.Gender gender = genders[genderIndex];

                    for (int colorIndex = 0; colorIndex < colors.Length; colorIndex++)
                    {
                        EnumTypes.AnimalColor color = colors[colorIndex];
                        string colorSuffix = colorSuffixes[color];

                        // The species text gets translatedName, but animals pass no name, so each
                        // animal's name text is its xmlid and its description is that xmlid plus "
                        // description".
                        Animal lAnimal = new Animal()
                        {
                            Id = nextId++,
                            Stars = star,
                            Xmlid = localXmlid(xmlId + genderSuffixes[gender] + starStr + colorSuffix),
                            localPath = this.localPath,
                            Species = lSpecies,
                            Color = color,
                            Gender = gender
                        };
                        Animal.Dictionary[lAnimal.Id] = lAnimal;
                    }
                }
            }
        }

    }
}
