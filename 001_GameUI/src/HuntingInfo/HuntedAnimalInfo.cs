/*
 * Converts backend hunt messages into client records: a hunted animal with its shot details and a
 * medal derived from its points, and a per-weapon location score. Animal and weapon ids are looked
 * up in the Animal and Item dictionaries, and the item is cast to Weapon.
 */
using Animals;
using ClientConnection;
using GameStates;
using Items;
using Locations;
using Model;
using EnumTypes = ClientConnection.EnumTypes;
using Animal = Animals.Animal;
using Item = Items.Item;

namespace HuntingInfo {

    // animal hunted by player
    public class HuntedAnimalInfo {
        public Animal animal;
        public Weapon weapon;
        public float weight;
        public float distance;
        public float damage;
        public float distanceFactor;
        public float damageFactor;
        public float points;
        public EnumTypes.ShootingTarget target;
        public float basePoints;
        public EMedalType medal;
        
        /// <summary>
        /// Declared in ascending order, so expressions such as known &lt; medal rank medals;
        /// MEDAL_NONE is the default value.
        /// </summary>
        public enum EMedalType {
            MEDAL_NONE,
            MEDAL_BONZE,
            MEDAL_SILVER,
            MEDAL_GOLD
        }

        public HuntedAnimalInfo() {
        }
        
        public static HuntedAnimalInfo fromBackend(HuntedAnimalMessage msg) {
            var info = new HuntedAnimalInfo {
                animal = Animal.Dictionary[msg.idAnimal],
                weapon = (Weapon)Item.Dictionary[msg.weaponId],
                weight = msg.weight,
                distance = msg.distance,
                damage = msg.damage,
                distanceFactor = msg.distanceFactor,
                damageFactor = msg.damageFactor,
                points = msg.points,
                target = (EnumTypes.ShootingTarget) msg.target,
                basePoints = msg.basePoints
            };
            // setupMedal reads animal.Species thresholds, so it must run after the initializer has
            // set animal and points.
            info.setupMedal();
            return info;
        }
        
        /// <summary>
        /// Thresholds are tested from gold down. Example: with gold 200, silver 150 and bronze 100,
        /// 160 points gives silver, while 90 points leaves medal at MEDAL_NONE.
        /// </summary>
        private void setupMedal() {
            if (points >= animal.Species.medalGold) {
                medal = EMedalType.MEDAL_GOLD;
            } else if (points >= animal.Species.medalSilver) {
                medal = EMedalType.MEDAL_SILVER;
            } else if (points >= animal.Species.medalBronze) {
                medal = EMedalType.MEDAL_BONZE;
            }
        }
    }

    //trophy score for given weapon and location
    public class LocationScore {
        public Weapon weapon;
        public float score;

        public LocationScore() {
        }

        /// <summary>
        /// The weapon id must resolve to a Weapon item for the cast to succeed.
        /// </summary>
        public static LocationScore fromBackend(LocationScoreMessage msg) {
            return new LocationScore {
                weapon = (Weapon) Item.Dictionary[msg.weaponId],
                score = msg.score
            };
        }
    }
}
