/*
 * Protobuf contracts for server-defined tutorials and their progress. A Tutorial holds a start
 * step, a list of steps and a fail step, all built from the one TutorialStep type. Each step lists
 * TutorialAction entries, each an int type with string key-value parameters, and may name a state
 * to wait for. Other messages fetch the accomplished state of all tutorials, update one tutorial
 * by name, and hand out a tutorial item. Another pair sends a list of portalIds and gets back the
 * ones the server returns.
 */
namespace ClientConnection
{
    #region Messages

    /// <summary>
    /// Definicja tutoriala
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class Tutorial
    {
        /// <summary>
        /// Nazwa tutoriala
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string name;
        /// <summary>
        /// Pierwszy krok, traktowany jako inicjalizacyjny, nie podlega walidacji
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public TutorialStep start;
        /// <summary>
        /// Rozwiazanie
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public TutorialStep[] steps;
        /// <summary>
        /// Krok przerywajacy rozwiazanie w razie niepowodzenia
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public TutorialStep fail;
        /// <summary>
        /// Nowa wersja tutoriala, nie wazne w jakiej kolejnosci server dostarczy tutoriale, ta zawsze powinna zwyciezyc
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int? version;
    }
        
    /// <summary>
    /// Pojedynczy krok tutoriala
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class TutorialStep
    {
        /// <summary>
        /// Akcje jakie maja sie wykonac zeby wykonac ten krok
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public TutorialAction[] actions;
        /// <summary>
        /// Stan generowany przez eventy w grze po ktorym przejsc do kolejnego kroku, zdefiniowany przez ExternalTutorial, jesli stan nie pojawi sie w ciagu ustalonego timeouta tutorial zostanie przerwany
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string state;
        /// <summary>
        /// Nazwa kroku, MUSI byc zachowana ciaglowosc na server'ze
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public string name;
    }

    /// <summary>
    /// Wykonywana akcja
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class TutorialAction
    {
        /// <summary>
        /// Typ akcji, zdefiniowany w TutorialSystem
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type;
        /// <summary>
        /// Parametry akcji
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public KeyValue[] parameters;

        /// <summary>
        /// Both key and value are required strings, so any number or flag in a parameter travels as
        /// text.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class KeyValue
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public string key;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public string value;
        }
    }

    /// <summary>
    /// W odpowiedzi dostaniemy playerId
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SiftPlayersRequest
    {
        /// <summary>
        /// Lista kandydatow
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public string[] portalIds;
    }

    /// <summary>
    /// Response na SiftPlayersRequest, zawiera odsiane portal id na podstawie SiftPlayersRequest#portalIds
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SiftPlayersResponse
    {
        /// <summary>
        /// Uses tag 1 and string[] like SiftPlayersRequest, so both messages have the same shape on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public string[] portalIds;
    }

    /// <summary>
    /// No fields, so this request serializes to an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class RequestStateOfTutorials
    {

    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ResponseStateOfTutorials
    {
        /// <summary>
        /// Optional, so a reply may carry no entries at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public TutorialState[] accomplished;

        /// <summary>
        /// One entry per tutorial name; all four fields are required, with skipped and recentChange
        /// sent as plain ints.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class TutorialState
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public string name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public bool accomplished;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            public int skipped;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            public int recentChange;
        }
    }

    /// <summary>
    /// Podbija/anuluje flage completed o ile step jest rowny -1
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class RequestUpdateTutorial
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int update;
        /// <summary>
        /// step is nullable, so leaving it out is distinct from sending any value, -1 included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int? step;
    }

    /// <summary>
    /// Names a tutorial and the ItemRef of the item tied to it; both fields are required.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GiveTutorialItem
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ItemRef item;
    }
    
    #endregion
}
