/*
 * Static helpers for hunted animals: reward amount lookups, badges from ranking and
 * personal-record results, hit-organ text, backend-to-model conversion, AnimalAI predicates, and
 * the factory that builds each animal's behaviour tree. AI.create picks a subtree by AnimalAI and
 * wraps it in a priority selector whose first child is a DieNode. The composite nodes keep a
 * cursor across update calls, so a child that reports RUNNING is resumed on the next call. Setting
 * owner on a list node pushes it down to the children it holds at that moment, so the owner should
 * be set after the tree is built.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Items;

using UnityEngine;

using Model;
using Common = Model.Common;
using ItemRef = Items.ItemRef;
using Vector3 = UnityEngine.Vector3;

namespace Animals
{
    public static class AnimalsUtils
    {
        /// <summary>
        /// Looks up the Item registered for the special type in Items.Item.Special and passes it to
        /// the array overload.
        /// </summary>
        public static int getAmountOfRewards(List<ItemRef> rewards, Model.SpecialType specialType)
        {
            return getAmountOfRewards(rewards, Items.Item.Special[specialType]);
        }

        public static int getAmountOfRewards(List<ItemRef> rewards, Items.Item item)
        {
            return getAmountOfRewards(rewards.ToArray(), item);
        }

        public static int getAmountOfRewards(ItemRef[] rewards, Model.SpecialType specialType)
        {
            return getAmountOfRewards(rewards, Items.Item.Special[specialType]);
        }

        /// <summary>
        /// Returns the Amount of the first non-null entry whose Item equals item, so later
        /// duplicates are ignored and no match gives 0. Unlike the connection variant, rewards must
        /// not be null.
        /// </summary>
        public static int getAmountOfRewards(ItemRef[] rewards, Items.Item item)
        {
            for (int j = 0; j < rewards.Length; j++)
            {
                if (rewards[j] != null && rewards[j].Item == item)
                {
                    return rewards[j].Amount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Does the same lookup for backend reward refs, matched by numeric item id. Here a null
        /// array returns 0 instead of throwing.
        /// </summary>
        public static int getAmountOfConnectionRewards(ClientConnection.ItemRef[] rewards, int id)
        {
            if (rewards != null)
            {
                for (int i = 0; i < rewards.Length; ++i)
                {
                    if (rewards[i] != null && rewards[i].idItem == id)
                        return (int)rewards[i].amount.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// COUNTRY and COUNTRY_MONTHLY map to the same personal badges that
        /// calculateBadge(PersonalRecord) produces. Any value outside the four cases reaches the
        /// throw.
        /// </summary>
        public static EBadge calculateBadge(EnumTypes.RankingType topResult)
        {
            switch (topResult)
            {               
                case EnumTypes.RankingType.ALLTIME: return EBadge.BEST_EVER;
                case EnumTypes.RankingType.MONTHLY: return EBadge.BEST_MONTHLY;
                case EnumTypes.RankingType.COUNTRY: return EBadge.BEST_PERSONAL_EVER;
                case EnumTypes.RankingType.COUNTRY_MONTHLY: return EBadge.BEST_PERSONAL_MONTHLY;
            }
            throw new Exception("Invalid RankingType in calculateBadge");
        }

        public static EBadge calculateBadge(EnumTypes.PersonalRecord personalRecord)
        {
            switch (personalRecord)
            {
                case EnumTypes.PersonalRecord.EVER: return EBadge.BEST_PERSONAL_EVER;
                case EnumTypes.PersonalRecord.MONTHLY: return EBadge.BEST_PERSONAL_MONTHLY;
            }
            throw new Exception("Invalid PersonalRecord in calculateBadge");
        }

        /// <summary>
        /// A ranking result takes precedence: when topResult is set, personalRecord is ignored, and
        /// when both are null the result is null.
        /// </summary>
        public static EBadge? calculateBadge(EnumTypes.RankingType? topResult, EnumTypes.PersonalRecord? personalRecord)
        {
            if (topResult != null)
            {
                return calculateBadge(topResult.Value);
            }
            else if (personalRecord != null)
            {
                return calculateBadge(personalRecord.Value);
            }
            return null;
        }

        public static EBadge? calculateBadge(HuntingInfo.HuntedAnimalForSummary summary)
        {            
            // Each array is first reduced to its best entry, so a summary with both rankings and
            // personal records yields a ranking badge.
            var result = calculateBadge(getTopResult(summary.topResults), getTopPersonalRecord(summary.personalRecords));            
            return result;
        }
                
        /// <summary>
        /// Returns the highest entry in the order ALLTIME &gt; MONTHLY &gt; COUNTRY &gt;
        /// COUNTRY_MONTHLY, and null for a null or empty array. For example, [COUNTRY, MONTHLY,
        /// COUNTRY] starts at COUNTRY, switches to MONTHLY, then keeps MONTHLY because COUNTRY is
        /// not greater than it.
        /// </summary>
        public static EnumTypes.RankingType? getTopResult(EnumTypes.RankingType[] topResults)
        {
            EnumTypes.RankingType? result = null;
            if (topResults != null && topResults.Length > 0)
            {
                result = topResults[0];
                for (int i = 1; i < topResults.Length; i++)
                {
                    if (AnimalsUtils.isRankingTypeGreater(topResults[i], result.Value))
                    {
                        result = topResults[i];
                    }
                }
            }
            return result;
        }

        public static EnumTypes.PersonalRecord? getTopPersonalRecord(EnumTypes.PersonalRecord[] personalRecords)
        {
            EnumTypes.PersonalRecord? result = null;
            if (personalRecords != null && personalRecords.Length > 0)
            {
                result = personalRecords[0];
                // Because the loop starts at 0, the first entry is compared with itself, which at
                // most reassigns the same value.
                for (int i = 0; i < personalRecords.Length; i++)
                {
                    if (AnimalsUtils.isPersonalRecordGreater(personalRecords[i], result.Value))
                    {
                        result = personalRecords[i];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Each rank tests x before y, so two equal ranked values return true, e.g. (ALLTIME,
        /// ALLTIME). A value outside the four ranks logs a warning and returns false, so the caller
        /// keeps its current best.
        /// </summary>
        public static bool isRankingTypeGreater(EnumTypes.RankingType xRT, EnumTypes.RankingType yRT)
        {
            if (xRT == EnumTypes.RankingType.ALLTIME) return true;
            if (yRT == EnumTypes.RankingType.ALLTIME) return false;

            if (xRT == EnumTypes.RankingType.MONTHLY) return true;
            if (yRT == EnumTypes.RankingType.MONTHLY) return false;

            if (xRT == EnumTypes.RankingType.COUNTRY) return true;
            if (yRT == EnumTypes.RankingType.COUNTRY) return false;

            if (xRT == EnumTypes.RankingType.COUNTRY_MONTHLY) return true;
            if (yRT == EnumTypes.RankingType.COUNTRY_MONTHLY) return false;

            Log.Warning("Invalid RankingType value for isRankingTypeGreater");
            return false;
        }

        /// <summary>
        /// Uses the same pattern with the order EVER &gt; MONTHLY, and any other value gives a
        /// warning and false.
        /// </summary>
        public static bool isPersonalRecordGreater(EnumTypes.PersonalRecord xRT, EnumTypes.PersonalRecord yRT)
        {
            if (xRT == EnumTypes.PersonalRecord.EVER) return true;
            if (yRT == EnumTypes.PersonalRecord.EVER) return false;

            if (xRT == EnumTypes.PersonalRecord.MONTHLY) return true;
            if (yRT == EnumTypes.PersonalRecord.MONTHLY) return false;

            Log.Warning("Invalid PersonalRecord value for isPersonalRecordGreater");
            return false;
        }

        /// <summary>
        /// HEAD, HEART and LUNG have their own text keys, while BODY and any unlisted target fall
        /// back to the body-shot text.
        /// </summary>
        public static string getHitOrganString(EnumTypes.ShootingTarget target)
        {
            switch (target)
            {                
                case EnumTypes.ShootingTarget.HEAD: return Common.GetText("hunted.animal.target.head.shot");
                case EnumTypes.ShootingTarget.HEART: return Common.GetText("hunted.animal.target.heart.shot");
                case EnumTypes.ShootingTarget.LUNG: return Common.GetText("hunted.animal.target.lung.shot");
                default: case EnumTypes.ShootingTarget.BODY: return Common.GetText("hunted.animal.target.body.shot");
            }
        }

        /// <summary>
        /// Uses the same mapping as getHitOrganString but with the hit.info text keys.
        /// </summary>
        public static String getHitInfoOrganString(EnumTypes.ShootingTarget target)
        {
            switch (target)
            {
                case EnumTypes.ShootingTarget.HEAD: return Common.GetText("hit.info.animal.target.head.shot");
                case EnumTypes.ShootingTarget.HEART: return Common.GetText("hit.info.animal.target.heart.shot");
                case EnumTypes.ShootingTarget.LUNG: return Common.GetText("hit.info.animal.target.lung.shot");
                default:
                case EnumTypes.ShootingTarget.BODY: return Common.GetText("hit.info.animal.target.body.shot");
            }
        }
        
        /// <summary>
        /// Casts each int to the enum without range checks. A null or empty input returns null, not
        /// an empty array.
        /// </summary>
        public static EnumTypes.RankingType[] convertTopResultsToEnums(int[] topRecords)
        {
            EnumTypes.RankingType[] result = null;
            if (topRecords != null && topRecords.Length > 0)
            {
                result = new EnumTypes.RankingType[topRecords.Length];
                for (int i = 0; i < topRecords.Length; i++)
                {
                    result[i] = (EnumTypes.RankingType)topRecords[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same conversion and null-on-empty rule as convertTopResultsToEnums.
        /// </summary>
        public static EnumTypes.PersonalRecord[] convertPersonalRecordsToEnums(int[] personalRecords)
        {
            EnumTypes.PersonalRecord[] result = null;
            if (personalRecords != null && personalRecords.Length > 0)
            {
                result = new EnumTypes.PersonalRecord[personalRecords.Length];
                for (int i = 0; i < personalRecords.Length; i++)
                {
                    result[i] = (EnumTypes.PersonalRecord)personalRecords[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Two passes let EVER win over MONTHLY wherever it appears, e.g. [MONTHLY, EVER] gives the
        /// "ever" text. No match gives an empty string, and personalRecords must not be null.
        /// </summary>
        public static string getTextForPersonalRecord(int[] personalRecords)
        {            
            for (int i = 0; i < personalRecords.Length; ++i)
            {
                EnumTypes.PersonalRecord rec = (EnumTypes.PersonalRecord)personalRecords[i];                
                if (rec == EnumTypes.PersonalRecord.EVER)
                {
                    return Model.Common.GetText("notification.hunt.personal.record.ever");
                }                
            }
                        
            for (int i = 0; i < personalRecords.Length; ++i)
            {
                EnumTypes.PersonalRecord rec = (EnumTypes.PersonalRecord)personalRecords[i];                
                if (rec == EnumTypes.PersonalRecord.MONTHLY)
                {
                    return Model.Common.GetText("notification.hunt.personal.record.monthly");
                }
            }                        
            return string.Empty;
        }
                           
        /// <summary>
        /// A null input gives an empty list. Capacity is preset to the input length so the list
        /// does not regrow while adding.
        /// </summary>
        public static List<HuntingInfo.HuntedAnimalForSummary> convertHuntedAnimalsForSummaryToModel(ClientConnection.HuntedAnimalForSummary[] animals)
        {
            var 
            result = new List<HuntingInfo.HuntedAnimalForSummary>();
            if (animals != null)
            {
                result.Capacity = animals.Length;                
                for (int j = 0; j < animals.Length; j++)
                {
                    result.Add(HuntingInfo.HuntedAnimalForSummary.fromBackend(animals[j]));
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the animal whose badge has the largest underlying integer value, so "best" follows
        /// EBadge's numeric order and ties keep the earlier animal. An unbadged first entry is
        /// replaced by any badged one. The method returns null for an empty list or when no animal
        /// has a badge, and animals must not be null.
        /// </summary>
        public static HuntingInfo.HuntedAnimalForSummary findBestRecordSpecies(List<HuntingInfo.HuntedAnimalForSummary> animals)
        {
            if (animals.Count == 0) return null;
            
            HuntingInfo.HuntedAnimalForSummary best = animals[0];
            EBadge? bestBadge = calculateBadge(best);
            for (int i = 1; i < animals.Count; ++i)
            {
                HuntingInfo.HuntedAnimalForSummary current = animals[i];
                var b = calculateBadge(current);
                if (b != null)
                {
                    if (bestBadge == null || (int)b > (int)bestBadge.Value)
                    {
                        best = current;
                        bestBadge = b;
                    }
                }
            }

            if (bestBadge == null)
                return null;
            return best;
        }
    }
    

    public static class AIExtensions
    {
        /// <summary>
        /// Steps to the following value in the order Enum.GetValues returns, which is sorted by
        /// underlying value, and wraps from the last value back to the first.
        /// </summary>
        public static EnumTypes.AnimalAI next(this EnumTypes.AnimalAI ai)
        {
            List<EnumTypes.AnimalAI> allElements = new List<EnumTypes.AnimalAI>((EnumTypes.AnimalAI[])Enum.GetValues(typeof(EnumTypes.AnimalAI)));
            int newIndex = allElements.IndexOf(ai);
            if (newIndex == -1)
                throw new Exception("Cannot find ai " + ai + " on the list of values listed by Enum.GetValues(typeof(AnimalAI))");            
            newIndex = (newIndex + 1) % allElements.Count;
            return allElements[newIndex];
        }

        public static bool keepOnGround(this EnumTypes.AnimalAI ai)
        {
            // Only the three flying AIs are exempt from ground clamping.
            return ai != EnumTypes.AnimalAI.FLYING && ai != EnumTypes.AnimalAI.FLYING_START && ai != EnumTypes.AnimalAI.FLY_BY_SPLINE;
        }
        
        public static bool requiresFlyParameters(this EnumTypes.AnimalAI ai)
        {
            return ai == EnumTypes.AnimalAI.FLYING || ai == EnumTypes.AnimalAI.FLYING_START;
        }

        /// <summary>
        /// FLYING_START still spawns on the ground but, per keepOnGround, is not kept there
        /// afterwards.
        /// </summary>
        public static bool spawnOnGround(this EnumTypes.AnimalAI ai)
        {
            return ai != EnumTypes.AnimalAI.FLYING && ai != EnumTypes.AnimalAI.FLY_BY_SPLINE;
        }
        
        public static bool looksAtDestPosition(this EnumTypes.AnimalAI ai)
        {
            return ai == EnumTypes.AnimalAI.WALK_AND_WILD ||
                ai == EnumTypes.AnimalAI.WALK_AND_WILD_TERRIFIED ||
                ai == EnumTypes.AnimalAI.STAY ||
                ai == EnumTypes.AnimalAI.MOVING_AND_RESPAWN ||
                ai == EnumTypes.AnimalAI.WALK ||
                ai == EnumTypes.AnimalAI.RUN ||
                ai == EnumTypes.AnimalAI.RUN_TERRIFIED;
        }
    }

    public static class AI
    {
        /// <summary>
        /// settings is read only for SWIMMER_FEARFUL. The start rotation is used only by
        /// RUN_DIRECTION, and destPosition only by the AIs that walk or run to a target.
        /// </summary>
        public static BehaviourTreeNode create(SpawnParameters parameters, Model.Settings settings)
        {
            EnumTypes.AnimalAI ai = parameters.ai;
            Vector3 position = parameters.startPosition;
            Quaternion runDirection = parameters.startRotation;
            Vector3 runTarget = parameters.destPosition;

            BehaviourTreeNode animAI;

            switch (ai)
            {
                case EnumTypes.AnimalAI.WILD_AND_TERRIFIED: animAI = wildTerrified(null); break;
                case EnumTypes.AnimalAI.WALK_AND_WILD_TERRIFIED: animAI = wildTerrified(runTarget); break;
                case EnumTypes.AnimalAI.STAY: animAI = stay(runTarget); break;
                case EnumTypes.AnimalAI.RUN_TERRIFIED: animAI = runTerrified(runTarget); break;
                case EnumTypes.AnimalAI.RUN_DIRECTION: animAI = AI.runDirection(position, runDirection); break;
                // FLYING and FLYING_START log an error and leave animAI null, so the root selector
                // gets a null child after the DieNode.
                case EnumTypes.AnimalAI.FLYING:
                    Debug.LogError("Obsolete AnimalAI.FLYING node!");
                    animAI = null;
                    break;
                case EnumTypes.AnimalAI.FLYING_START:
                    Debug.LogError("Obsolete AnimalAI.FLYING_START node!");
                    animAI = null;
                    break;
                case EnumTypes.AnimalAI.LOOP_BUSH_TO_BUSH_TERRIFIED: animAI = loopBushToBushTerrified(); break;
                case EnumTypes.AnimalAI.HIDE_TO_HIDE_TERRIFIED: animAI = hideToHideTerrified(); break;
                case EnumTypes.AnimalAI.WILD_TO_HIDE_TERRIFIED: animAI = wildToHideTerrified(); break;
                case EnumTypes.AnimalAI.SWIMMER_FEARFUL:
                    // One idle duration is drawn per created tree from the idleSwimTime setting,
                    // which defaults to the range 3 to 5.
                    MinMax idleSwimRange = settings.getMinMax("idleSwimTime", new MinMax(3, 5));
                    animAI = createAISwimmerFearful(UnityEngine.Random.Range(idleSwimRange.Min, idleSwimRange.Max));
                    break;
                case EnumTypes.AnimalAI.RUN_TO_HIDE: animAI = createAILogic_RUN_TO_HIDE(); break;
                case EnumTypes.AnimalAI.FLY_BY_SPLINE: animAI = createFlyBySpline(parameters.waypointsSplineName); break;
                default:
                    // Any other value gets the same tree as WILD_AND_TERRIFIED, so a data value
                    // with no case here still produces a working AI.
                    Log.Warning("Unhandled AI. Unfortunately, this can happen if XML uses one of the deprecated AIs. " +
                                "TODO: we should have removed them, such that XSD cancheck it, and enum does not contain them.");
                    animAI = wildTerrified(null);
                    break;
            }

            // DieNode is listed before the chosen behaviour, so it comes first in the selector's
            // order.
            BehaviourTreeNode alwaysOnTop = new PrioritySelectorNode
                                            {
                                                children =
                                                    {
                                                        new DieNode(), 
                                                        animAI
                                                    }
                                            };

            return alwaysOnTop;
        }

        /// <summary>
        /// The branches are added in a fixed order: scared escape, scheduled look-around, timed
        /// disposal, an optional one-time walk to walkFirst, detection, then walking or idling. The
        /// one-time walk is inserted only when walkFirst is given.
        /// </summary>
        private static BehaviourTreeNode wildTerrified(Vector3? walkFirst)
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());
            
            List<BehaviourTreeNode> children = new List<BehaviourTreeNode>();
            // This sequence only proceeds past EnterWhenScared when that child completes, and then
            // runs to a sink and disposes of the animal.
            children.Add(new SequenceNode { children = { new EnterWhenScared(false), new RunToClosestSink(true), new DisposeNode() } });
            children.Add(new LookAroundWhenScheduledScare());
            children.Add(new SequenceNode { children = { new WalkToDisposePointWhenMaxTimeOnLocation(), new DisposeNode() } });

            if (walkFirst != null)
            {
                children.Add(new WalkToTargetNodeOnce(walkFirst.Value));
            }

            children.Add(new SequenceNode { children = { new DetectedNode(), new UnconditionalWalkNode() } });
            children.Add(new PrioritySelectorNode { children = { new WalkNode(), new IdleNode() } });

            seq.add(new PrioritySelectorNode(children));
            return seq;
        }

        private static BehaviourTreeNode stay(Vector3 targetPosition)
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());
            // The detection node gets the same target, and it is listed before the walk-then-idle
            // branch.
            seq.add(new PrioritySelectorNode
                    {
                        children =
                            {
                                new DetectedNode(targetPosition),
                                new SequenceNode { children = { new WalkToTargetNode(targetPosition), new IdleNode() } }
                            }
                    });

            return seq;
        }

        private static BehaviourTreeNode runTerrified(Vector3 runTarget)
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());
            seq.add(new SequenceNode { children = { new RunToTargetNode(runTarget), new RunToClosestSink(false), new DisposeNode() } });
            return seq;
        }

        private static BehaviourTreeNode runDirection(Vector3 position, Quaternion runDirection)
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());

            // The target point is 100 units along the start rotation's forward axis. With the
            // identity rotation from (10,0,0), the animal runs toward (10,0,100).
            Vector3 target = runDirection * Vector3.forward * 100;
            seq.add(new SequenceNode { children = { new RunToTargetNode(position + target), new RunToClosestSink(false), new DisposeNode() } });

            return seq;
        }

        private static BehaviourTreeNode createFlyBySpline(string waypointsSplineName)
        {
            return new SequenceNode { children = { new NodeFlyBySpline(waypointsSplineName), new DisposeNode() } };
        }

        private static BehaviourTreeNode loopBushToBushTerrified()
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());

            List<BehaviourTreeNode> children = new List<BehaviourTreeNode>();
            children.Add(new SequenceNode { children = { new EnterWhenScared(true), new JumpScared(), new RunToClosestSink(true), new DisposeNode() } });
            children.Add(new RunToNextHide());

            // After reaching a first hide, the LoopNode cycles through scared-escape-or-next-hide,
            // slowing down and a timed idle of 5.
            seq.add(new SequenceNode{children = {new RunToClosestHide(),
                                                new LoopNode{children = {new PrioritySelectorNode(children), new SlowDownNode(), new IdleNodeTimed(5)}},                                               
                                                } });
            return seq;
        }

        private static BehaviourTreeNode hideToHideTerrified()
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());
            
            List<BehaviourTreeNode> children = new List<BehaviourTreeNode>();
            // A scare sends the animal to the closest hide. Otherwise it moves to the next hide,
            // and both branches end with JumpDownTheHole and disposal.
            children.Add(new SequenceNode { children = { new EnterWhenScared(false), new RunToClosestHide(), new JumpDownTheHole(), new DisposeNode() } });
            children.Add(new SequenceNode { children = { new RunToNextHide(), new JumpDownTheHole(), new DisposeNode() } });

            seq.add(new PrioritySelectorNode(children));
            return seq;
        }

        private static BehaviourTreeNode wildToHideTerrified()
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartAtLand());
            
            List<BehaviourTreeNode> children = new List<BehaviourTreeNode>();
            children.Add(new SequenceNode { children = { new EnterWhenScared(false), new RunToClosestHide(), new JumpDownTheHole(), new DisposeNode() } });
            children.Add(new LookAroundWhenScheduledScare());
            children.Add(new PrioritySelectorNode { children = { new WalkNode(), new IdleNode() } });
            seq.add(new PrioritySelectorNode(children));

            return seq;
        }

        private static BehaviourTreeNode createAILogic_RUN_TO_HIDE()
        {
            SequenceNode seq = new SequenceNode
            {
                children =
                    {
                        new StartAtLand(),
                        new RunToClosestHide(),
                        new JumpDownTheHole(),
                        new DisposeNode(),
                    }
            };

            return seq;
        }

        /// <summary>
        /// Starts in water. A scheduled scare, being scared, or running out of the idle time then
        /// makes the animal dive and be disposed of.
        /// </summary>
        private static BehaviourTreeNode createAISwimmerFearful(float idleSwimTime)
        {
            SequenceNode seq = new SequenceNode();
            seq.add(new StartInWater());
            List<BehaviourTreeNode> children = new List<BehaviourTreeNode>();
            children.Add(new WaitWhenScheduledScare());
            children.Add(new SequenceNode { children = { new EnterWhenScared(false), new DiveUnderWater(), new DisposeNode() } });
            children.Add(new SequenceNode { children = { new IdleNodeTimed(idleSwimTime), new DiveUnderWater(), new DisposeNode() } });

            seq.add(new PrioritySelectorNode(children));
            return seq;
        }
    }

    #region AI_BehaviourTrees

    public abstract class BehaviourTreeNode
    {
        public int m_src_index = 0;
        public int m_dst_index = 0;

        public enum state
        {
            READY,
            RUNNING,
            COMPLETED,
            FAILED
        }
        /// <summary>
        /// Each node starts in READY, and the composites shown here report their results through
        /// update's return value.
        /// </summary>
        internal state m_state = state.READY;
        public abstract state update();
        public virtual void Cancel() { }

        private AnimalBehaviour m_owner;
      

        public virtual AnimalBehaviour owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        /// <summary>
        /// The value is read through owner, so owner must be assigned before this is used.
        /// </summary>
        public AnimalContext context
        {
            get { return owner.context; }
        }
    }
        
    public abstract class BehaviourTreeListNode : BehaviourTreeNode
    {        
        protected List<BehaviourTreeNode> m_children = new List<BehaviourTreeNode>();
        public List<BehaviourTreeNode> children
        {
            get { return m_children; }
        }
      
        public BehaviourTreeListNode add(BehaviourTreeNode child)
        {
            m_children.Add(child);
            return this;
        }

        /// <summary>
        /// The setter copies the owner to the current children and, through their own setters, to
        /// nested lists. Children added after the assignment are not updated.
        /// </summary>
        public override AnimalBehaviour owner
        {
            get
            {
                return base.owner;
            }
            set
            {
                base.owner = value;
                foreach (BehaviourTreeNode node in m_children)
                {
                    node.owner = value;
                }
            }
        }
    }

    public class SequenceNode : BehaviourTreeListNode
    {
        /// <summary>
        /// The given list is stored by reference, so later changes made through it change this
        /// node's children.
        /// </summary>
        public SequenceNode(List<BehaviourTreeNode> a_children)
        {
            m_children = a_children;
        }
        
        public SequenceNode() {}

        private int m_current_node = 0;

        private bool m_running = false;

        /// <summary>
        /// Runs children in order within a single call for as long as each one completes. A RUNNING
        /// child is returned and resumed on the next call. FAILED resets to the first child, and an
        /// empty list completes at once. For example, with [A, B], where A completes and B runs,
        /// the call returns RUNNING and the next call starts at B.
        /// </summary>
        public override state update()
        {
            while (true)
            {
                if ( m_current_node == m_children.Count)
                {
                    m_current_node = 0;
                    m_running = false;
                    return state.COMPLETED;
                }

                state n = m_children[m_current_node].update();
                
                if ( n != state.COMPLETED )
                {
                    if (n == state.FAILED)
                    {
                        m_current_node = 0;
                        m_running = false;
                    }
                    if (n == state.RUNNING)
                       m_running = true;
                    return n;
                }
                ++m_current_node;
            }
        }       

        /// <summary>
        /// Cancels only the child that last reported RUNNING, then resets the cursor so the next
        /// update starts from the first child.
        /// </summary>
        public override void Cancel()
        {
            if (m_running)
            {
                m_children[m_current_node].Cancel();
                m_running = false;
                m_current_node = 0;
            }
        }
    }

    public class LoopNode : BehaviourTreeListNode
    {
        public LoopNode(List<BehaviourTreeNode> a_children)
        {
            m_children = a_children;
        }

        public LoopNode() { }

        private int m_current_node = 0;

        private bool m_running = false;

        /// <summary>
        /// Never reports COMPLETED: finishing the last child wraps back to the first, so each call
        /// returns only a child's RUNNING or FAILED.
        /// </summary>
        public override state update()
        {
            while (true)
            {
                state n = m_children[m_current_node].update();
                if (n != state.COMPLETED)
                {
                    if (n == state.FAILED)
                    {
                        m_current_node = 0;
                        m_running = false;
                    }
                    if (n == state.RUNNING)
                        m_running = true;
                    return n;
                }
                // For example, with 3 children, completing index 2 moves the cursor to 0 and the
                // loop continues in the same call.
                m_current_node = (m_current_node += 1) % m_children.Count;
            }
        }

        public override void Cancel()
        {
            if (m_running)
            {
                m_children[m_current_node].Cancel();
                m_running = false;
                m_current_node = 0;
            }
        }
    }

    public class SelectorNode : BehaviourTreeListNode
    {
        public SelectorNode(List<BehaviourTreeNode> a_children)
        {
            m_children = a_children;
        }
        
        public SelectorNode() {}

        private int m_current_node = 0;
        private bool m_running = false;
               
        /// <summary>
        /// Tries children in order until one completes, which ends the call with COMPLETED and
        /// resets the cursor. A FAILED child moves on to the next. When every child fails, the node
        /// returns FAILED and resets. For example, with [F, R], F fails, R runs, and the next call
        /// resumes at R.
        /// </summary>
        public override state update()
        {
            while (true)
            {
                if (m_current_node == m_children.Count)
                {
                    m_current_node = 0;
                    m_running = false;
                    return state.FAILED;
                }

                state n = m_children[m_current_node].update();
                if ( n == state.COMPLETED)
                {
                    m_running = false;
                    m_current_node = 0;
                    return n;
                }
                
                // The node is flagged as running after a FAILED child too, so a Cancel between
                // calls still reaches the child at the cursor.
                m_running = true;
                
                if (n == state.RUNNING)
                {                   
                    return n;
                }                
                
                ++m_current_node;
            }
        }

        public override void Cancel()
        {
            if (m_running)
            {
                m_children[m_current_node].Cancel();
                m_running = false;
                m_current_node = 0;
            }
        }
    }
    #endregion
}
