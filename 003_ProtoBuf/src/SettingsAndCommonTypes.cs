/*
 * Serializes and deserializes settings, notifications and shop records in the protobuf wire format
 * using protobuf-net's ProtoReader and ProtoWriter. Each Read overload loops over field headers
 * and switches on the field number. It creates the target object only when it first needs it,
 * registers it with ProtoReader.NoteObject, and skips unknown fields. Each Write overload emits a
 * field header and then the value, leaving out null references. Nested messages are framed by
 * StartSubItem and EndSubItem tokens. The outer overloads call the inner ones: Settings reads each
 * setting kind, MinMaxSetting delegates to the MinMax overloads, and ShopItem writes ItemRef
 * entries.
 */
using System;
using System.Collections.Generic;
using ClientConnection;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using ProtoBuf;
public sealed partial class PrecompiledProtos:ProtoBuf.Meta.TypeModel{
/// <summary>
/// Fills value, or a new Settings when value is null. Fields 1 to 5 each carry one repeated
/// sub-message kind, and the decoded items are appended to the matching array rather than replacing
/// it.
/// </summary>
private static Settings Read(Settings value, ProtoReader source){
int num;
// ReadFieldHeader returns 0 once the current message or sub-item has no more fields, which ends
// the loop.
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
// The instance is created only on the first field. It is registered with the reader before any
// data is stored in it.
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
Settings.FloatSetting[] arr = value.floatSettings;
var list = new List<Settings.FloatSetting>();
// Keeps the field number so that TryReadFieldHeader consumes only directly following headers with
// the same number, letting one pass collect a run of consecutive items.
int field = source.FieldNumber;
do{
// The token limits the nested Read to this element's length-prefixed bytes. EndSubItem then
// returns the reader to the outer message.
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
// A null seed makes the nested Read build a fresh FloatSetting for each element.
Settings.FloatSetting item = Read((Settings.FloatSetting)null,source);
ProtoReader.EndSubItem(token,source); list.Add(item);} while(source.TryReadFieldHeader(field));
// Append example: an existing array of 2 and 3 new items give a new array of 5. Old entries land
// at 0 to 1 and new ones at 2 to 4. A later run of field 1 elsewhere in the message appends again.
Settings.FloatSetting[] arr2 = arr; int oldLen = arr==null ? 0 : arr2.Length;
// field is reused here as the copy offset, the old length, after the header loop no longer needs
// it.
int delta = field = oldLen;
arr2 = new Settings.FloatSetting[oldLen + list.Count];
if(delta !=0 ) arr.CopyTo(arr2, 0);
list.CopyTo(arr2, field);
arr = arr2;
if(arr!=null)value.floatSettings = arr;
continue;
} case 2:{
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
Settings.IntSetting[] arr = value.intSettings;
Settings.IntSetting[] arr2;
var list = new List<Settings.IntSetting>();
int field = source.FieldNumber;
do{
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
Settings.IntSetting item = Read((Settings.IntSetting)null,source);
ProtoReader.EndSubItem(token,source); list.Add(item);} while(source.TryReadFieldHeader(field));
// Same append scheme as field 1, applied to intSettings.
Settings.IntSetting[] arr3 = arr; int oldLen = arr==null ? 0 : arr3.Length;
int delta = field = oldLen;
arr2 = new Settings.IntSetting[oldLen + list.Count];
if(delta !=0 ) arr.CopyTo(arr2, 0);
list.CopyTo(arr2, field);
if(arr2!=null)value.intSettings = arr2;
continue;
} case 3:{
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
Settings.BoolSetting[] arr = value.boolSettings;
Settings.BoolSetting[] arr2;
var list = new List<Settings.BoolSetting>();
int field = source.FieldNumber;
do{
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
Settings.BoolSetting item = Read((Settings.BoolSetting)null,source);
ProtoReader.EndSubItem(token,source); list.Add(item);} while(source.TryReadFieldHeader(field));
// Same append scheme, applied to boolSettings.
Settings.BoolSetting[] arr3 = arr; int oldLen = arr==null ? 0 : arr3.Length;
int delta = field = oldLen;
arr2 = new Settings.BoolSetting[oldLen + list.Count];
if(delta !=0 ) arr.CopyTo(arr2, 0);
list.CopyTo(arr2, field);
if(arr2!=null)value.boolSettings = arr2;
continue;
} case 4:{
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
Settings.StringSetting[] arr = value.stringSettings;
Settings.StringSetting[] arr2;
var list = new List<Settings.StringSetting>();
int field = source.FieldNumber;
do{
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
Settings.StringSetting item = Read((Settings.StringSetting)null,source);
ProtoReader.EndSubItem(token,source); list.Add(item);} while(source.TryReadFieldHeader(field));
// Same append scheme, applied to stringSettings.
Settings.StringSetting[] arr3 = arr; int oldLen = arr==null ? 0 : arr3.Length;
int delta = field = oldLen;
arr2 = new Settings.StringSetting[oldLen + list.Count];
if(delta !=0 ) arr.CopyTo(arr2, 0);
list.CopyTo(arr2, field);
if(arr2!=null)value.stringSettings = arr2;
continue;
} case 5:{
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
Settings.MinMaxSetting[] arr = value.minMaxSettings;
Settings.MinMaxSetting[] arr2;
var list = new List<Settings.MinMaxSetting>();
int field = source.FieldNumber;
do{
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
Settings.MinMaxSetting item = Read((Settings.MinMaxSetting)null,source);
ProtoReader.EndSubItem(token,source); list.Add(item);} while(source.TryReadFieldHeader(field));
// Same append scheme, applied to minMaxSettings; each element is read by the MinMaxSetting
// overload.
Settings.MinMaxSetting[] arr3 = arr; int oldLen = arr==null ? 0 : arr3.Length;
int delta = field = oldLen;
arr2 = new Settings.MinMaxSetting[oldLen + list.Count];
if(delta !=0 ) arr.CopyTo(arr2, 0);
list.CopyTo(arr2, field);
if(arr2!=null)value.minMaxSettings = arr2;
continue;
}}
// Any other field number still forces the instance to exist. Its payload is then consumed and
// dropped, so unknown fields do not break decoding.
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
// An empty message still yields a new Settings, so callers never receive null from this method.
if(value == null) {Settings obj = new Settings(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// id is written only when non-null. value is always written as a 4-byte Fixed32, even when it is
/// 0.
/// </summary>
private static void Write(Settings.FloatSetting value, ProtoWriter dest){
string var_value = value.id;
if(var_value !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value, dest);
}
float var_value2 = value.value;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
ProtoWriter.WriteSingle(var_value2, dest);}
/// <summary>
/// Merges into an existing FloatSetting when one is passed, otherwise builds one. Fields missing
/// from the input keep their current values.
/// </summary>
private static Settings.FloatSetting Read(Settings.FloatSetting value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Settings.FloatSetting obj = new Settings.FloatSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
// A null string from the reader leaves the current id in place instead of clearing it.
if(x != null)value.id = x;
continue;
} case 2:{
if(value == null) {Settings.FloatSetting obj = new Settings.FloatSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
float x = source.ReadSingle();
value.value = x;
continue;
}}
if(value == null) {Settings.FloatSetting obj = new Settings.FloatSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Settings.FloatSetting obj = new Settings.FloatSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// id is optional. value is always emitted as a varint through WriteInt32, so 0 is written
/// explicitly.
/// </summary>
private static void Write(Settings.IntSetting value, ProtoWriter dest){
string var_value = value.id;
if(var_value !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value, dest);
}
int var_value2 = value.value;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(var_value2, dest);}
/// <summary>
/// Same merge rules as the FloatSetting reader. Field 2 is read as a varint Int32 and always
/// overwrites the current value.
/// </summary>
private static Settings.IntSetting Read(Settings.IntSetting value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Settings.IntSetting obj = new Settings.IntSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.id = x;
continue;
} case 2:{
if(value == null) {Settings.IntSetting obj = new Settings.IntSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
int x = source.ReadInt32();
value.value = x;
continue;
}}
if(value == null) {Settings.IntSetting obj = new Settings.IntSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Settings.IntSetting obj = new Settings.IntSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// The flag is always written as a varint, so false is sent explicitly rather than omitted.
/// </summary>
private static void Write(Settings.BoolSetting value, ProtoWriter dest){
string var_value = value.id;
if(var_value !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value, dest);
}
bool var_value2 = value.value;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteBoolean(var_value2, dest);}
/// <summary>
/// Field 2 overwrites the flag whenever it is present; an absent field leaves the existing flag
/// unchanged.
/// </summary>
private static Settings.BoolSetting Read(Settings.BoolSetting value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Settings.BoolSetting obj = new Settings.BoolSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.id = x;
continue;
} case 2:{
if(value == null) {Settings.BoolSetting obj = new Settings.BoolSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
bool x = source.ReadBoolean();
value.value = x;
continue;
}}
if(value == null) {Settings.BoolSetting obj = new Settings.BoolSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Settings.BoolSetting obj = new Settings.BoolSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// Both fields are optional. With id and value both null nothing is written, and reading that back
/// gives an instance holding only its defaults.
/// </summary>
private static void Write(Settings.StringSetting value, ProtoWriter dest){
string var_value = value.id;
if(var_value !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value, dest);
}
string var_value2 = value.value;
if(var_value2 !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value2, dest);
}}
/// <summary>
/// Both strings are replaced only by non-null reads, so a merge keeps earlier values that the input
/// does not resend.
/// </summary>
private static Settings.StringSetting Read(Settings.StringSetting value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Settings.StringSetting obj = new Settings.StringSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.id = x;
continue;
} case 2:{
if(value == null) {Settings.StringSetting obj = new Settings.StringSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.value = x;
continue;
}}
if(value == null) {Settings.StringSetting obj = new Settings.StringSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Settings.StringSetting obj = new Settings.StringSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// The nested MinMax is written as a length-delimited sub-message. The token from StartSubItem lets
/// EndSubItem fill in the length once the content is known.
/// </summary>
private static void Write(Settings.MinMaxSetting value, ProtoWriter dest){
string var_value = value.id;
if(var_value !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_value, dest);
}
ClientConnection.MinMax var_value2 = value.value;
if(var_value2 !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
var token = ProtoWriter.StartSubItem(var_value2, dest);
Write(var_value2, dest);
ProtoWriter.EndSubItem(token, dest);
}}
private static Settings.MinMaxSetting Read(Settings.MinMaxSetting value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Settings.MinMaxSetting obj = new Settings.MinMaxSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.id = x;
continue;
} case 2:{
if(value == null) {Settings.MinMaxSetting obj = new Settings.MinMaxSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
// The current MinMax is passed as the seed, so the nested read merges into it instead of replacing
// it.
ClientConnection.MinMax orig = value.value;
ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
ClientConnection.MinMax x = Read(orig, source);
ProtoReader.EndSubItem(token, source);
// The field is assigned only when the nested read returned an object.
if(x!=null)value.value = x;
continue;
}}
if(value == null) {Settings.MinMaxSetting obj = new Settings.MinMaxSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Settings.MinMaxSetting obj = new Settings.MinMaxSetting(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// title and msg are omitted when null. popup is always written as field 3.
/// </summary>
private static void Write(NotificationMsg value, ProtoWriter dest){
string var_title = value.title;
if(var_title !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_title, dest);
}
string var_msg = value.msg;
if(var_msg !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_msg, dest);
}
bool var_popup = value.popup;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteBoolean(var_popup, dest);}
/// <summary>
/// Strings are replaced only by non-null reads. popup is overwritten whenever field 3 appears.
/// </summary>
private static NotificationMsg Read(NotificationMsg value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {NotificationMsg obj = new NotificationMsg(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.title = x;
continue;
} case 2:{
if(value == null) {NotificationMsg obj = new NotificationMsg(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.msg = x;
continue;
} case 3:{
if(value == null) {NotificationMsg obj = new NotificationMsg(); ProtoReader.NoteObject(obj, source); value = obj;}
bool x = source.ReadBoolean();
value.popup = x;
continue;
}}
if(value == null) {NotificationMsg obj = new NotificationMsg(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {NotificationMsg obj = new NotificationMsg(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// id is always written, including 0. xmlid is emitted only when non-null.
/// </summary>
private static void Write(Common value, ProtoWriter dest){
int var_id = value.id;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(var_id, dest);
string var_xmlid = value.xmlid;
if(var_xmlid !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(var_xmlid, dest);
}}
/// <summary>
/// Field 1 always overwrites id; field 2 updates xmlid only when the read string is non-null.
/// </summary>
private static Common Read(Common value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {Common obj = new Common(); ProtoReader.NoteObject(obj, source); value = obj;}
int x = source.ReadInt32();
value.id = x;
continue;
} case 2:{
if(value == null) {Common obj = new Common(); ProtoReader.NoteObject(obj, source); value = obj;}
string x = source.ReadString();
if(x != null)value.xmlid = x;
continue;
}}
if(value == null) {Common obj = new Common(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {Common obj = new Common(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// idItem is always written. amount is nullable and emitted only when it has a value, so an absent
/// amount stays distinguishable from 0.
/// </summary>
private static void Write(ItemRef value, ProtoWriter dest){
int var_idItem = value.idItem;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(var_idItem, dest);
uint? var_amount = value.amount;
if(var_amount !=null)
{
// GetValueOrDefault is reached only after the null check, so it yields the stored amount.
var tmp = var_amount.GetValueOrDefault();
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteUInt32(tmp, dest);
}}
private static ItemRef Read(ItemRef value, ProtoReader source){
int num;
while((num = source.ReadFieldHeader())>0){
switch(num){
case 1:{
if(value == null) {ItemRef obj = new ItemRef(); ProtoReader.NoteObject(obj, source); value = obj;}
int x = source.ReadInt32();
value.idItem = x;
continue;
} case 2:{
if(value == null) {ItemRef obj = new ItemRef(); ProtoReader.NoteObject(obj, source); value = obj;}
// A present field 2 makes amount non-null, even for 0. An absent field leaves amount as it was.
uint? x = source.ReadUInt32();
value.amount = x;
continue;
}}
if(value == null) {ItemRef obj = new ItemRef(); ProtoReader.NoteObject(obj, source); value = obj;}
source.SkipField();}
if(value == null) {ItemRef obj = new ItemRef(); ProtoReader.NoteObject(obj, source); value = obj;}
return value;}
/// <summary>
/// item is written as field 1 if present. prices and related are repeated fields 2 and 3, one
/// length-delimited ItemRef per element.
/// </summary>
private static void Write(ShopItem value, ProtoWriter dest){
ItemRef item = value.item;
if(item !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
var token = ProtoWriter.StartSubItem(item, dest);
Write(item, dest);
ProtoWriter.EndSubItem(token, dest);
}
ItemRef[] arr = value.prices;
int i;
// Null array entries are skipped, not written, so the number of elements on the wire can be lower
// than the array length.
if(arr!=null) for (i = 0; i < arr.Length; i++)
{ItemRef x = arr[i];
if(x !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
var token = ProtoWriter.StartSubItem(x, dest);
Write(x, dest);
ProtoWriter.EndSubItem(token, dest);
}
}
// arr and i are reused for the second array; the loop resets i to 0.
arr = value.related;
if(arr!=null) for (i = 0; i < arr.Length; i++)
{ItemRef x = arr[i];
if(x !=null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
var token = ProtoWriter.StartSubItem(x, dest);
Write(x, dest);
ProtoWriter.EndSubItem(token, dest);
}
}
// isNew, requiredLevel and limit are always written, even at their default values.
bool var_isNew = value.isNew;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteBoolean(var_isNew, dest);
uint var_requiredLevel = value.requiredLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteUInt32(var_requiredLevel, dest);
uint var_limit = value.limit;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteUInt32(var_limit, dest);
// sellable is written only when it has a value, so an unset flag is left out of the output
// entirely.
bool? sellable = value.sellable;
if (sellable != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteBoolean(sellable.GetValueOrDefault(), dest);
}}
}
