/*
 * Returns tutorial states in an array named accomplished. Each TutorialState holds a required
 * name, a required bool that is also called accomplished, and required integer skipped and
 * recentChange values.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponseStateOfTutorials
  {
    [ProtoMember(1, IsRequired=false)]
    public ResponseStateOfTutorials.TutorialState[] accomplished = null;
    [ProtoContract]
    public sealed class TutorialState
    {
      [ProtoMember(1, IsRequired=true)]
      public string name;
      /// <summary>
      /// Inside TutorialState, accomplished is this bool, not the outer array with the same name.
      /// </summary>
      [ProtoMember(2, IsRequired=true)]
      public bool accomplished = false;
      [ProtoMember(3, IsRequired=true)]
      public int skipped = 0;
      [ProtoMember(4, IsRequired=true)]
      public int recentChange = 0;
    }
  }
}
