/*
 * Holds a fixed, hand-written table of 60 species records and hands it out as a list. KnownSpecies
 * is both the record type and, through its static All method, the only source of records here.
 * Nothing in this class reads, filters or indexes the table, so callers search the returned list
 * themselves. Each call to All allocates a fresh list and fresh record objects, so no state is
 * shared between calls and no call order is required. Every value lives in object initializers, so
 * changing a species means editing its block in All directly.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain data holder with public mutable fields and no validation. An instance built with the empty
/// constructor and no initializer has null Name and Id, false for every flag and zero for bosses,
/// so code that receives records built anywhere but All cannot assume those fields are filled. The
/// class does not override equality, so two records compare equal only by reference. Records for
/// the same species from two separate All calls are therefore not equal by ==, while comparing
/// their Id strings does match.
/// </summary>
public class KnownSpecies
{
        /// <summary>
        /// Display form of the name, with each word capitalised, such as "Cervus Elaphus". Across
        /// the 60 entries every Name is distinct, and one of them, "Madoqua", is a single word.
        /// Nothing ties Name to Id in code: they stay paired only because each block in All sets
        /// both.
        /// </summary>
        public string Name;

        /// <summary>
        /// Written by hand from Name by lower-casing it and replacing each space with a dot, so
        /// "Canis Lupus Dingo" becomes "canis.lupus.dingo" and "Madoqua" becomes "madoqua". Every
        /// entry in All follows that rule and every Id is unique, so a lookup by Id finds at most
        /// one record. No code derives or checks the value, so a new entry has to keep both
        /// properties by hand.
        /// </summary>
        public string Id;

        /// <summary>
        /// True for only three entries: "anas.histrionica", "anas.platyrhynchos" and
        /// "cervus.elaphus". Every other record sets it false. It is set independently of
        /// femaleColorIcons: "canis.lupus.dingo" has femaleColorIcons true while this stays false,
        /// and only "cervus.elaphus" has both set.
        /// </summary>
        public bool female;

        /// <summary>
        /// True for 48 of the 60 entries. It mostly matches melanistic, but not in four entries.
        /// "lepus.arcticus" and "vulpes.lagopus" set only melanistic, while "ursus.americanus" and
        /// "ursus.arctos" set only albino. Code that needs either value has to read each flag on
        /// its own rather than infer one from the other.
        /// </summary>
        public bool albino;

        /// <summary>
        /// True for 48 of the 60 entries, the same count as albino though not the same set, because
        /// of the four mismatches noted on albino. The twelve false entries include both "anas"
        /// records, "branta.canadensis" and "phasianus.colchicus".
        /// </summary>
        public bool melanistic;

        /// <summary>
        /// True for only "canis.lupus.dingo" and "cervus.elaphus". The other 58 entries set it
        /// false.
        /// </summary>
        public bool femaleColorIcons;

        /// <summary>
        /// Every one of the 60 entries sets this to true, so in the data returned by All it does
        /// not tell one species from another. A test on it removes nothing unless a record is built
        /// or changed elsewhere. A new initializer that leaves it out gets false, the bool default,
        /// which would make that entry the only one that differs.
        /// </summary>
        public bool freeHuntBuff;

        /// <summary>
        /// True for nine entries: "alces.americanus", "capreolus.capreolus",
        /// "cervus.canadensis.roosevelti", "cervus.elaphus", "cervus.nippon", "dama.dama",
        /// "odocoileus.hemionus", "odocoileus.virginianus" and "rangifer.tarandus". All other
        /// entries set it false.
        /// </summary>
        public bool antlers;

        /// <summary>
        /// Per-species count. The table uses only 1, 2 and 3, never zero or a negative number. 41
        /// entries hold 1, 17 hold 2, and two, "anas.platyrhynchos" and "cervus.elaphus", hold 3,
        /// so the values summed over the whole table come to 41 + 34 + 6 = 81. A record built
        /// without an initializer gets 0, a value no table entry uses.
        /// </summary>
        public int bosses;

        /// <summary>
        /// Parameterless constructor that does nothing. The object initializers in All depend on
        /// it: they run it first and then assign the listed fields, so any field an initializer
        /// leaves out keeps its type default.
        /// </summary>
        public KnownSpecies()
        {
        }

        /// <summary>
        /// Builds and returns the whole table. Each call creates a new list and 60 new objects, so
        /// callers may sort, filter or edit the result without changing what later calls return.
        /// The cost is that repeated calls allocate the full table again, so a caller that needs it
        /// often can keep one result. The method does not return null or an empty list. Order
        /// follows the initializer, which is close to alphabetical but not strictly so:
        /// "casuarius.casuarius" precedes "capreolus.capreolus" and "madoqua" precedes
        /// "macropus.giganteus". Code should not binary search the list by name or Id.
        /// </summary>
        public static List<KnownSpecies> All()
        {
            // The collection initializer adds each block in written order, so the list index of a
            // record equals the position of its block. Index 0 is "alces.americanus" and index 59
            // is "vulpes.vulpes". Inserting or removing a block shifts every later index, so code
            // that keeps indices instead of Ids would then point at other species. List accepts
            // duplicates, so a repeated Id here would give two records rather than an error.
            List<KnownSpecies> knownSpeciesList = new List<KnownSpecies>()
            {
                new KnownSpecies()
                {
                    // Every block sets all nine fields explicitly, false ones included, so each
                    // value is visible without relying on defaults. Inside the blocks, bosses and
                    // freeHuntBuff come before antlers, unlike the declaration order, but order
                    // does not matter to an object initializer. This first entry has albino,
                    // melanistic, freeHuntBuff and antlers true, female and femaleColorIcons
                    // false, and bosses 1.
                    Name = "Alces Americanus",
                    Id = "alces.americanus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Anas Histrionica",
                    Id = "anas.histrionica",
                    female = true,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Anas Platyrhynchos",
                    Id = "anas.platyrhynchos",
                    female = true,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 3,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Bison Bison",
                    Id = "bison.bison",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Bison Bonasus",
                    Id = "bison.bonasus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Branta Canadensis",
                    Id = "branta.canadensis",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Bubalus Arnee",
                    Id = "bubalus.arnee",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Canis Latrans Ochropus",
                    Id = "canis.latrans.ochropus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Canis Lupus",
                    Id = "canis.lupus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Canis Lupus Albus",
                    Id = "canis.lupus.albus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Canis Lupus Dingo",
                    Id = "canis.lupus.dingo",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = true,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Canis Simensis",
                    Id = "canis.simensis",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Casuarius Casuarius",
                    Id = "casuarius.casuarius",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Capreolus Capreolus",
                    Id = "capreolus.capreolus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Cervus Canadensis Roosevelti",
                    Id = "cervus.canadensis.roosevelti",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Cervus Elaphus",
                    Id = "cervus.elaphus",
                    female = true,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = true,
                    bosses = 3,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Cervus Nippon",
                    Id = "cervus.nippon",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Cracticus Tibicen",
                    Id = "cracticus.tibicen",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Crocodylus Niloticus",
                    Id = "crocodylus.niloticus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Crocodilus Porosus",
                    Id = "crocodilus.porosus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Dama Dama",
                    Id = "dama.dama",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Diceros Bicornis",
                    Id = "diceros.bicornis",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Dromaius Novaehollandiae",
                    Id = "dromaius.novaehollandiae",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Eolophus Roseicapilla",
                    Id = "eolophus.roseicapilla",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Erignathus Barbatus",
                    Id = "erignathus.barbatus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Equus Grevyi",
                    Id = "equus.grevyi",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Gulo Gulo",
                    Id = "gulo.gulo",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Gulo Gulo Albus",
                    Id = "gulo.gulo.albus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Gymnogyps Californianus",
                    Id = "gymnogyps.californianus",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Gyps Rueppelli",
                    Id = "gyps.rueppelli",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Hippopotamus Amphibius",
                    Id = "hippopotamus.amphibius",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Lagopus Lagopus",
                    Id = "lagopus.lagopus",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Lepus Arcticus",
                    Id = "lepus.arcticus",
                    female = false,
                    albino = false,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Lynx Lynx",
                    Id = "lynx.lynx",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Madoqua",
                    Id = "madoqua",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Macropus Giganteus",
                    Id = "macropus.giganteus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Macropus Robustus",
                    Id = "macropus.robustus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Odobenus Rosmarus",
                    Id = "odobenus.rosmarus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Odocoileus Hemionus",
                    Id = "odocoileus.hemionus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Odocoileus Virginianus",
                    Id = "odocoileus.virginianus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Ovis Canadensis",
                    Id = "ovis.canadensis",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ovibos Moschatus",
                    Id = "ovibos.moschatus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Panthera Tigris",
                    Id = "panthera.tigris",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Panthera Uncia",
                    Id = "panthera.uncia",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Phacochoerus Africanus",
                    Id = "phacochoerus.africanus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Phasianus Colchicus",
                    Id = "phasianus.colchicus",
                    female = false,
                    albino = false,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Phoenicopterus Roseus",
                    Id = "phoenicopterus.roseus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Physignathus Lesueuri",
                    Id = "physignathus.lesueuri",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Puma Concolor",
                    Id = "puma.concolor",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Rangifer Tarandus",
                    Id = "rangifer.tarandus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = true
                },
                new KnownSpecies()
                {
                    Name = "Scopus Umbretta",
                    Id = "scopus.umbretta",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Sus Scrofa",
                    Id = "sus.scrofa",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ursus Americanus",
                    Id = "ursus.americanus",
                    female = false,
                    albino = true,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ursus Americanus Emmonsii",
                    Id = "ursus.americanus.emmonsii",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ursus Arctos",
                    Id = "ursus.arctos",
                    female = false,
                    albino = true,
                    melanistic = false,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ursus Arctos Horribilis",
                    Id = "ursus.arctos.horribilis",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Ursus Maritimus",
                    Id = "ursus.maritimus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 2,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Varanus Giganteus",
                    Id = "varanus.giganteus",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Vulpes Lagopus",
                    Id = "vulpes.lagopus",
                    female = false,
                    albino = false,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                },
                new KnownSpecies()
                {
                    Name = "Vulpes Vulpes",
                    Id = "vulpes.vulpes",
                    female = false,
                    albino = true,
                    melanistic = true,
                    femaleColorIcons = false,
                    bosses = 1,
                    freeHuntBuff = true,
                    antlers = false
                }
            };
            // Returns the list just built, not a read-only wrapper, so the caller can Add to it or
            // Remove from it. Such changes affect only that caller's list, since the next call
            // builds a new one with Count 60 again.
            return knownSpeciesList;
        }
}
