/*
 * Reads a protobuf-encoded Location message into an object graph and writes a SpawnPoint object
 * back out in protobuf wire format. Read loops over field headers and dispatches on field number
 * to scalar reads, to nested Read overloads bracketed by sub-item tokens, or to loops that gather
 * repeated elements. Repeated elements are appended to whatever array the target already holds.
 * Write emits SpawnPoint fields in ascending field-number order. It omits null references and
 * empty nullables but always writes the plain uint and bool members. Both methods depend on the
 * Read and Write overloads for the nested message types they call, and on the reader or writer
 * position being left exactly at a field boundary after each step.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel
	{
		/// <summary>
		/// Merges the fields found in source into value and returns it, so a non-null argument is
		/// updated in place rather than replaced. When value is null, a Location is created on the
		/// first field seen and registered with the reader through NoteObject before any of its
		/// fields are filled.
		/// </summary>
		private static global::ClientConnection.GameMap.Region.Location Read(global::ClientConnection.GameMap.Region.Location value, ProtoReader source)
		{
int num;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
// Fields may arrive in any order, and the same number may occur more than once.
while ((num = source.ReadFieldHeader()) > 0)
{
SubItemToken token;
switch (num)
{
case (1):
// Every case repeats this lazy creation, so an instance exists as soon as any field, known or
// unknown, has been read. A message with no fields reaches the fallback after the loop instead.
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// The existing nested object is passed to the nested Read, so a second occurrence of field 1
// merges into the earlier Common instead of discarding it.
global::ClientConnection.Common currentSubValue = value.common;
// StartSubItem and EndSubItem bracket the length-delimited nested message, so the nested Read
// stops at its end. They must stay paired, or the next field header would be read from the wrong
// position.
token = ProtoReader.StartSubItem(source);
global::ClientConnection.Common readValue = Read(currentSubValue, source);
ProtoReader.EndSubItem(token, source);
global::ClientConnection.Common finalValue = readValue;
// Only a non-null result is stored, so the earlier value of common is never cleared by this step.
if (finalValue != null)
{
value.common = finalValue;
}
continue;
case (2):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
global::ClientConnection.AssetBundle currentSubValue1 = value.bundle;
token = ProtoReader.StartSubItem(source);
global::ClientConnection.AssetBundle readValue1 = Read(currentSubValue1, source);
ProtoReader.EndSubItem(token, source);
global::ClientConnection.AssetBundle finalValue1 = readValue1;
if (finalValue1 != null)
{
value.bundle = finalValue1;
}
continue;
case (3):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// A repeated string field overwrites, so the last occurrence wins. The null check leaves
// splashPath unchanged if no string is produced.
string finalString = source.ReadString();
if (finalString!=null) { value.splashPath = finalString;}
continue;
case (4):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
global::ClientConnection.GameMap.Region.IconOnMapInfo currentSubValue2 = value.mapInfo;
token = ProtoReader.StartSubItem(source);
global::ClientConnection.GameMap.Region.IconOnMapInfo readValue2 = Read(currentSubValue2, source);
ProtoReader.EndSubItem(token, source);
global::ClientConnection.GameMap.Region.IconOnMapInfo finalValue2 = readValue2;
if (finalValue2 != null)
{
value.mapInfo = finalValue2;
}
continue;
case (5):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// ReadUInt32 yields a plain uint, so a present field always gives bribe a value. The nullable type
// lets bribe stay null only when field 5 never appears.
uint? finalNullable = source.ReadUInt32();
value.bribe = finalNullable;
continue;
case (6):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// The last occurrence of field 6 decides premium, with no merging.
bool finalBool = source.ReadBoolean();
value.premium = finalBool;
continue;
case (7):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Repeated spawn points arrive as one length-delimited SpawnPoint per occurrence of field 7. They
// are collected here and then appended to any array value already holds.
global::ClientConnection.GameMap.Region.Location.SpawnPoint[] oldArray = value.spawnPoints;
List<global::ClientConnection.GameMap.Region.Location.SpawnPoint> newArrayList = new List<global::ClientConnection.GameMap.Region.Location.SpawnPoint>();
// The field number is captured so the loop below can recognise further elements of this same
// field.
int num1 = source.FieldNumber;
// The first element's header was already consumed by the outer loop, so a do-while reads it before
// checking for more.
do {
global::ClientConnection.GameMap.Region.Location.SpawnPoint conv2;
token = ProtoReader.StartSubItem(source);
		// Each element is read from a null starting value, so every SpawnPoint is a fresh object
		// and never merges into an existing one.
		global::ClientConnection.GameMap.Region.Location.SpawnPoint oldValue = null;
		conv2 = Read(oldValue, source);
ProtoReader.EndSubItem(token, source);
newArrayList.Add(conv2);
} while (source.TryReadFieldHeader(num1));
global::ClientConnection.GameMap.Region.Location.SpawnPoint[] oldArray1 = oldArray;
int oldLength;
if (oldArray == null)
{
oldLength = 0;
}
else
{
oldLength = oldArray1.Length;
}
int num11 = oldLength;
// The result is the old elements followed by the new ones. For example, with 2 existing spawn
// points and 3 just read, a 5-slot array holds the old ones at indexes 0 to 1 and the new ones at
// 2 to 4.
global::ClientConnection.GameMap.Region.Location.SpawnPoint[] newArray = new global::ClientConnection.GameMap.Region.Location.SpawnPoint[num11 + newArrayList.Count];
if (num11 != 0)
{
oldArray.CopyTo(newArray, 0);
}
newArrayList.CopyTo(newArray, num11);
global::ClientConnection.GameMap.Region.Location.SpawnPoint[] finalArray = newArray;
// newArray was just allocated and is never null, so spawnPoints is always replaced by the combined
// array. A later, non-adjacent run of field 7 re-enters this case and appends again.
if (finalArray != null) { value.spawnPoints = finalArray; }continue;
case (8):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Same pattern as bribe: presence of field 8 always gives idMission a value, and absence leaves it
// unchanged.
int? finalNullable1 = source.ReadInt32();
value.idMission = finalNullable1;
continue;
case (9):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Same gather-then-append scheme as spawnPoints, for WeatherModel elements under field 9.
global::ClientConnection.GameMap.Region.Location.WeatherModel[] oldArray2 = value.weatherModel;
List<global::ClientConnection.GameMap.Region.Location.WeatherModel> newArrayList1 = new List<global::ClientConnection.GameMap.Region.Location.WeatherModel>();
int num2 = source.FieldNumber;
do {
global::ClientConnection.GameMap.Region.Location.WeatherModel conv9;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.GameMap.Region.Location.WeatherModel oldValue1 = null;
		conv9 = Read(oldValue1, source);
ProtoReader.EndSubItem(token, source);
newArrayList1.Add(conv9);
} while (source.TryReadFieldHeader(num2));
global::ClientConnection.GameMap.Region.Location.WeatherModel[] oldArray3 = oldArray2;
int oldLength2;
if (oldArray2 == null)
{
oldLength2 = 0;
}
else
{
oldLength2 = oldArray3.Length;
}
int num21 = oldLength2;
global::ClientConnection.GameMap.Region.Location.WeatherModel[] newArray1 = new global::ClientConnection.GameMap.Region.Location.WeatherModel[num21 + newArrayList1.Count];
if (num21 != 0)
{
oldArray2.CopyTo(newArray1, 0);
}
newArrayList1.CopyTo(newArray1, num21);
global::ClientConnection.GameMap.Region.Location.WeatherModel[] finalArray1 = newArray1;
if (finalArray1 != null) { value.weatherModel = finalArray1; }continue;
case (10):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Plain int fields simply take the last value read. Absence leaves whatever the object already
// held.
int num3 = source.ReadInt32();
value.freeHuntTimeLimit = num3;
continue;
case (11):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
int num4 = source.ReadInt32();
value.energyNeededToEnterFreeHunt = num4;
continue;
case (12):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Field 12 reads Quest elements with the same append scheme. Field 16 below reuses the same
// element type for runHuntQuests.
global::ClientConnection.Quest[] oldArray4 = value.freeHuntQuests;
List<global::ClientConnection.Quest> newArrayList2 = new List<global::ClientConnection.Quest>();
int num5 = source.FieldNumber;
do {
global::ClientConnection.Quest conv13;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.Quest oldValue2 = null;
		conv13 = Read(oldValue2, source);
ProtoReader.EndSubItem(token, source);
newArrayList2.Add(conv13);
} while (source.TryReadFieldHeader(num5));
global::ClientConnection.Quest[] oldArray5 = oldArray4;
int oldLength3;
if (oldArray4 == null)
{
oldLength3 = 0;
}
else
{
oldLength3 = oldArray5.Length;
}
int num51 = oldLength3;
global::ClientConnection.Quest[] newArray2 = new global::ClientConnection.Quest[num51 + newArrayList2.Count];
if (num51 != 0)
{
oldArray4.CopyTo(newArray2, 0);
}
newArrayList2.CopyTo(newArray2, num51);
global::ClientConnection.Quest[] finalArray2 = newArray2;
if (finalArray2 != null) { value.freeHuntQuests = finalArray2; }continue;
case (13):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Same overwrite-if-non-null handling as splashPath, applied to field 13.
string finalString1 = source.ReadString();
if (finalString1!=null) { value.shareIcon = finalString1;}
continue;
case (14):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
bool finalBool1 = source.ReadBoolean();
value.customMapIcons = finalBool1;
continue;
case (15):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
int num6 = source.ReadInt32();
value.idRequiredTickets = num6;
continue;
case (16):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
global::ClientConnection.Quest[] oldArray6 = value.runHuntQuests;
List<global::ClientConnection.Quest> newArrayList3 = new List<global::ClientConnection.Quest>();
int num7 = source.FieldNumber;
do {
global::ClientConnection.Quest conv16;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.Quest oldValue3 = null;
		conv16 = Read(oldValue3, source);
ProtoReader.EndSubItem(token, source);
newArrayList3.Add(conv16);
} while (source.TryReadFieldHeader(num7));
global::ClientConnection.Quest[] oldArray7 = oldArray6;
int oldLength4;
if (oldArray6 == null)
{
oldLength4 = 0;
}
else
{
oldLength4 = oldArray7.Length;
}
int num71 = oldLength4;
global::ClientConnection.Quest[] newArray3 = new global::ClientConnection.Quest[num71 + newArrayList3.Count];
if (num71 != 0)
{
oldArray6.CopyTo(newArray3, 0);
}
newArrayList3.CopyTo(newArray3, num71);
global::ClientConnection.Quest[] finalArray3 = newArray3;
if (finalArray3 != null) { value.runHuntQuests = finalArray3; }continue;
case (17):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
int num8 = source.ReadInt32();
value.runHuntTimeLimit = num8;
continue;
case (18):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
int num9 = source.ReadInt32();
value.energyNeededToEnterRunHunt = num9;
continue;
case (19):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// GabrielGraph elements under field 19 are appended to any existing gabrielGraphs array, in the
// order they are read.
global::ClientConnection.GabrielGraph[] oldArray8 = value.gabrielGraphs;
List<global::ClientConnection.GabrielGraph> newArrayList4 = new List<global::ClientConnection.GabrielGraph>();
int num10 = source.FieldNumber;
do {
global::ClientConnection.GabrielGraph conv18;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.GabrielGraph oldValue4 = null;
		conv18 = Read(oldValue4, source);
ProtoReader.EndSubItem(token, source);
newArrayList4.Add(conv18);
} while (source.TryReadFieldHeader(num10));
global::ClientConnection.GabrielGraph[] oldArray9 = oldArray8;
int oldLength5;
if (oldArray8 == null)
{
oldLength5 = 0;
}
else
{
oldLength5 = oldArray9.Length;
}
int num101 = oldLength5;
global::ClientConnection.GabrielGraph[] newArray4 = new global::ClientConnection.GabrielGraph[num101 + newArrayList4.Count];
if (num101 != 0)
{
oldArray8.CopyTo(newArray4, 0);
}
newArrayList4.CopyTo(newArray4, num101);
global::ClientConnection.GabrielGraph[] finalArray4 = newArray4;
if (finalArray4 != null) { value.gabrielGraphs = finalArray4; }continue;
case (20):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Adventure is a single nested message, so repeated occurrences of field 20 merge into the same
// instance, as with common.
global::ClientConnection.GameMap.Region.Location.Adventure currentSubValue3 = value.adventure;
token = ProtoReader.StartSubItem(source);
global::ClientConnection.GameMap.Region.Location.Adventure readValue3 = Read(currentSubValue3, source);
ProtoReader.EndSubItem(token, source);
global::ClientConnection.GameMap.Region.Location.Adventure finalValue3 = readValue3;
if (finalValue3 != null)
{
value.adventure = finalValue3;
}
continue;
case (21):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Fields 21 and 22 both carry Task elements but fill separate arrays, challenges and
// preChallenges, each appended independently.
global::ClientConnection.Task[] oldArray10 = value.challenges;
List<global::ClientConnection.Task> newArrayList5 = new List<global::ClientConnection.Task>();
int num14 = source.FieldNumber;
do {
global::ClientConnection.Task conv21;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.Task oldValue5 = null;
		conv21 = Read(oldValue5, source);
ProtoReader.EndSubItem(token, source);
newArrayList5.Add(conv21);
} while (source.TryReadFieldHeader(num14));
global::ClientConnection.Task[] oldArray11 = oldArray10;
int oldLength6;
if (oldArray10 == null)
{
oldLength6 = 0;
}
else
{
oldLength6 = oldArray11.Length;
}
int num111 = oldLength6;
global::ClientConnection.Task[] newArray5 = new global::ClientConnection.Task[num111 + newArrayList5.Count];
if (num111 != 0)
{
oldArray10.CopyTo(newArray5, 0);
}
newArrayList5.CopyTo(newArray5, num111);
global::ClientConnection.Task[] finalArray5 = newArray5;
if (finalArray5 != null) { value.challenges = finalArray5; }continue;
case (22):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
global::ClientConnection.Task[] oldArray12 = value.preChallenges;
List<global::ClientConnection.Task> newArrayList6 = new List<global::ClientConnection.Task>();
int num12 = source.FieldNumber;
do {
global::ClientConnection.Task conv22;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.Task oldValue6 = null;
		conv22 = Read(oldValue6, source);
ProtoReader.EndSubItem(token, source);
newArrayList6.Add(conv22);
} while (source.TryReadFieldHeader(num12));
global::ClientConnection.Task[] oldArray13 = oldArray12;
int oldLength7;
if (oldArray12 == null)
{
oldLength7 = 0;
}
else
{
oldLength7 = oldArray13.Length;
}
int num121 = oldLength7;
global::ClientConnection.Task[] newArray6 = new global::ClientConnection.Task[num121 + newArrayList6.Count];
if (num121 != 0)
{
oldArray12.CopyTo(newArray6, 0);
}
newArrayList6.CopyTo(newArray6, num121);
global::ClientConnection.Task[] finalArray6 = newArray6;
if (finalArray6 != null) { value.preChallenges = finalArray6; }continue;
case (23):
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
// Rewards elements under field 23 use the same scheme, with newArray7 declared before the loop
// instead of at its assignment.
global::ClientConnection.Rewards[] oldArray14 = value.challengeRewards;
global::ClientConnection.Rewards[] newArray7;
List<global::ClientConnection.Rewards> newArrayList7 = new List<global::ClientConnection.Rewards>();
int num13 = source.FieldNumber;
do {
global::ClientConnection.Rewards conv23;
token = ProtoReader.StartSubItem(source);
		global::ClientConnection.Rewards oldValue7 = null;
		conv23 = Read(oldValue7, source);
ProtoReader.EndSubItem(token, source);
newArrayList7.Add(conv23);
} while (source.TryReadFieldHeader(num13));
global::ClientConnection.Rewards[] oldArray15 = oldArray14;
int oldLength8;
if (oldArray14 == null)
{
oldLength8 = 0;
}
else
{
oldLength8 = oldArray15.Length;
}
int num131 = oldLength8;
newArray7 = new global::ClientConnection.Rewards[num131 + newArrayList7.Count];
if (num131 != 0)
{
oldArray14.CopyTo(newArray7, 0);
}
newArrayList7.CopyTo(newArray7, num131);
global::ClientConnection.Rewards[] finalArray7 = newArray7;
if (finalArray7 != null) { value.challengeRewards = finalArray7; }continue;
// Unrecognised field numbers still force creation of the Location. SkipField then discards the
// field's payload according to its wire type, so reading continues at the next header.
default:
if (value == null)
{
global::ClientConnection.GameMap.Region.Location newValue = new global::ClientConnection.GameMap.Region.Location();
ProtoReader.NoteObject(newValue, source);
value = newValue;
}
source.SkipField();
continue;
				}
			}
			// With zero fields in the input, a new empty Location is still created and registered.
			// The method therefore never returns null.
			if (value == null)
			{
				value = new global::ClientConnection.GameMap.Region.Location();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// value is dereferenced without a check, so it must be non-null. Fields are written in
		/// ascending number order from 1 to 25.
		/// </summary>
		private static void Write(global::ClientConnection.GameMap.Region.Location.SpawnPoint value, ProtoWriter dest)
		{
global::ClientConnection.Common fieldValue = value.common;
SubItemToken token;
if (fieldValue != null)
{
// Nested messages use WireType.String, the length-delimited wire type. EndSubItem completes the
// length for the bytes written since the matching StartSubItem, so each pair must close before the
// next field starts.
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue, dest);
Write(fieldValue, dest);
ProtoWriter.EndSubItem(token, dest);
}
// The four Vector3 members use fields 2 to 5. Each one is skipped entirely when null, so it is
// absent on the wire rather than encoded as empty.
global::ClientConnection.Vector3 fieldValue1 = value.startPosition;
if (fieldValue1 != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue1, dest);
Write(fieldValue1, dest);
ProtoWriter.EndSubItem(token, dest);
}
global::ClientConnection.Vector3 fieldValue2 = value.startCamera;
if (fieldValue2 != null)
{
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue2, dest);
Write(fieldValue2, dest);
ProtoWriter.EndSubItem(token, dest);
}
global::ClientConnection.Vector3 fieldValue3 = value.destPosition;
if (fieldValue3 != null)
{
ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue3, dest);
Write(fieldValue3, dest);
ProtoWriter.EndSubItem(token, dest);
}
global::ClientConnection.Vector3 fieldValue4 = value.destCamera;
if (fieldValue4 != null)
{
ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue4, dest);
Write(fieldValue4, dest);
ProtoWriter.EndSubItem(token, dest);
}
// delay, interval and ai are plain uints and are written unconditionally, so even a zero value
// costs a header and one varint byte.
uint fieldValue5 = value.delay;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteUInt32(fieldValue5, dest);
uint fieldValue6 = value.interval;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteUInt32(fieldValue6, dest);
// quantity is written only when it holds a value. After the null check, GetValueOrDefault returns
// that value, never a substituted default.
uint? fieldValue7 = value.quantity;
if (fieldValue7 != null)
{
uint v7 = fieldValue7.GetValueOrDefault();
ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
ProtoWriter.WriteUInt32(v7, dest);
}
uint fieldValue8 = value.ai;
ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
ProtoWriter.WriteUInt32(fieldValue8, dest);
global::ClientConnection.MinMaxUInt fieldValue9 = value.animalsQuantity;
if (fieldValue9 != null)
{
ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue9, dest);
Write(fieldValue9, dest);
ProtoWriter.EndSubItem(token, dest);
}
// Each animal is written as its own field 11 occurrence rather than packed, which matches the
// element-per-header form the reader loops accept. Null entries are skipped, so an array with
// nulls reads back shorter. A null array writes nothing.
global::ClientConnection.SpawnAnimalRef[] fieldValue10 = value.animals;
if (fieldValue10 != null)
{
		foreach (global::ClientConnection.SpawnAnimalRef conv10 in fieldValue10)
{
if (conv10 != null)
{
ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
token = ProtoWriter.StartSubItem(conv10, dest);
Write(conv10, dest);
ProtoWriter.EndSubItem(token, dest);
}
}
}
// Fields 12 and 13 are both repeated MinMax arrays and follow the same skip-null-element rule as
// animals.
global::ClientConnection.MinMax[] fieldValue11 = value.flyHorizontalAngle;
if (fieldValue11 != null)
{
		foreach (global::ClientConnection.MinMax conv11 in fieldValue11)
{
if (conv11 != null)
{
ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
token = ProtoWriter.StartSubItem(conv11, dest);
Write(conv11, dest);
ProtoWriter.EndSubItem(token, dest);
}
}
}
global::ClientConnection.MinMax[] fieldValue12 = value.flyHorizontalAngleChange;
if (fieldValue12 != null)
{
		foreach (global::ClientConnection.MinMax conv12 in fieldValue12)
{
if (conv12 != null)
{
ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
token = ProtoWriter.StartSubItem(conv12, dest);
Write(conv12, dest);
ProtoWriter.EndSubItem(token, dest);
}
}
}
// A single MinMax rather than an array, so at most one field 14 is written.
global::ClientConnection.MinMax fieldValue13 = value.flyStartAngle;
if (fieldValue13 != null)
{
ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue13, dest);
Write(fieldValue13, dest);
ProtoWriter.EndSubItem(token, dest);
}
// Strings are written only when non-null. An empty string is still written as a zero-length field.
string fieldValue14 = value.startTexture;
if (fieldValue14 != null)
{
ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
ProtoWriter.WriteString(fieldValue14, dest);
}
string fieldValue15 = value.destTexture;
if (fieldValue15 != null)
{
ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
ProtoWriter.WriteString(fieldValue15, dest);
}
global::ClientConnection.MinMax fieldValue16 = value.startTextureDistance;
if (fieldValue16 != null)
{
ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue16, dest);
Write(fieldValue16, dest);
ProtoWriter.EndSubItem(token, dest);
}
global::ClientConnection.MinMax fieldValue17 = value.destTextureDistance;
if (fieldValue17 != null)
{
ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue17, dest);
Write(fieldValue17, dest);
ProtoWriter.EndSubItem(token, dest);
}
// The nullable bools are written only when set, so an unset value differs on the wire from an
// explicit false.
bool? fieldValue18 = value.randomizeStartTextureOnce;
if (fieldValue18 != null)
{
bool v18 = fieldValue18.GetValueOrDefault();
ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
ProtoWriter.WriteBoolean(v18, dest);
}
// The same local is reused for the second nullable bool, which is written as field 20.
fieldValue18 = value.randomizeDestTextureOnce;
if (fieldValue18 != null)
{
bool v19 = fieldValue18.GetValueOrDefault();
ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
ProtoWriter.WriteBoolean(v19, dest);
}
// groupCount and groupDistance, fields 21 and 22, are optional nested messages written with the
// same sub-item bracketing as the others.
global::ClientConnection.MinMaxUInt fieldValue19 = value.groupCount;
if (fieldValue19 != null)
{
ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue19, dest);
Write(fieldValue19, dest);
ProtoWriter.EndSubItem(token, dest);
}
global::ClientConnection.MinMax fieldValue20 = value.groupDistance;
if (fieldValue20 != null)
{
ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
token = ProtoWriter.StartSubItem(fieldValue20, dest);
Write(fieldValue20, dest);
ProtoWriter.EndSubItem(token, dest);
}
string fieldValue21 = value.gabrielGraphName;
if (fieldValue21 != null)
{
ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
ProtoWriter.WriteString(fieldValue21, dest);
}
// overrideSpawnWithGraph is a plain bool and is always emitted, including when false.
bool fieldValue22 = value.overrideSpawnWithGraph;
ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
ProtoWriter.WriteBoolean(fieldValue22, dest);
string fieldValue23 = value.waypointsName;
if (fieldValue23 != null)
{
ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
ProtoWriter.WriteString(fieldValue23, dest);
}
		}
	}
