/*
 * Builds one species and its animal variants like the plain local animal definition, but only
 * males vary by stars. Males get one animal per star and color, with antlersLevel set from the
 * star's position, and females get one animal per color with zero stars whatever the stars array
 * holds. Ids come from the shared counter in the order species, males, females, and each xmlid
 * gets name and description texts.
 */
using System.Collections.Generic;
using Animals;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Animal = Animals.Animal;
using Species = Animals.Species;

namespace LocalGame.LocalModel
{
    // локальный вариант определения животного. Задачи — создать такие же Animal и Species объекты, как и в бандле.
    class LocalAnimalWithAntlers : LocalDefinition
    {
        public string xmlId;
        public string translatedName;
        public string localPath;

        public EnumTypes.AnimalColor[] colors;
        public uint[] stars;
        public EnumTypes.Gender[] genders;

        public LocalAnimalWithAntlers(string xmlId, string translatedName, string localPath, 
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

            // Genders only decide presence: duplicates in the array add nothing, and each gender
            // is built at most once.
            bool malesExist = false;
            for (int genderIndex = 0; genderIndex < genders.Length; ++genderIndex)
            {
                if (genders[genderIndex] == EnumTypes.Gender.MALE)
                {
                    malesExist = true;
                    break;
                }
            }

            // Without MALE in genders the stars array is never read.
            if (malesExist)
            {
                EnumTypes.Gender gender = EnumTypes.Gender.MALE;
                // Example: starsAll and colorsNorMelAlb give 4 × 3 = 12 males, such as
                // "elk.3.albino" for three stars, followed by 3 females such as
                // "elk.female.normal", 15 animals in all.
                for (uint starsIndex = 0; starsIndex < stars.Length; ++starsIndex)
                {
                    uint star = stars[starsIndex];
                    string starStr = (star > 0) ? "." + star.ToString() : string.Empty;                

                    for (int colorIndex = 0; colorIndex < colors.Length; ++colorIndex)
                    {
                        EnumTypes.AnimalColor color = colors[colorIndex];
                        string colorSuffix = colorSuffixes[color];

                        // antlersLevel takes the position in stars, not the star value; with
                        // starsAll the two are equal.
                        Animal lAnimal = new Animal()
                        {
                            Id = nextId++,
                            Stars = star,
                            Xmlid = localXmlid(xmlId + genderSuffixes[gender] + starStr + colorSuffix),
                            localPath = this.localPath,
                            Species = lSpecies,
                            Color = color,
                            Gender = EnumTypes.Gender.MALE,
                            antlersLevel = starsIndex
                        };
                        Animal.Dictionary[lAnimal.Id] = lAnimal;
                    }
                }
            }

            // Checked separately from males, so a genders array holding only FEMALE still yields
            // the female set.
            bool femalesExist = false;
            for (int genderIndex = 0; genderIndex < genders.Length; ++genderIndex)
            {
                if (genders[genderIndex] == EnumTypes.Gender.FEMALE)
                {
                    femalesExist = true;
                    break;
                }
            }

            if (femalesExist)
            {
                // Star stays zero, so starStr is empty and a female xmlid is base name, female
                // suffix and color suffix.
                uint star = 0;
                string starStr = (star > 0) ? star.ToString() + "." : string.Empty;                
                EnumTypes.Gender gender = EnumTypes.Gender.FEMALE;

                for (int colorIndex = 0; colorIndex < colors.Length; ++colorIndex)
                {
                    EnumTypes.AnimalColor color = colors[colorIndex];
                    string colorSuffix = colorSuffixes[color];

                    Animal lAnimal = new Animal()
                    {
                        Id = nextId++,
                        Stars = star,
                        Xmlid = localXmlid(xmlId + genderSuffixes[gender] + starStr + colorSuffix),
                        localPath = this.localPath,
                        Species = lSpecies,
                        Color = color,
                        Gender = EnumTypes.Gender.FEMALE
                    };
                    Animal.Dictionary[lAnimal.Id] = lAnimal;
                }
            }
        }
    }
}
