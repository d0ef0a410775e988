/*
 * Defines a sealed protobuf-net TypeModel subclass.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PrecompiledProtos : TypeModel {

        /// <summary>
        /// Does nothing beyond the implicit base TypeModel constructor call.
        /// </summary>
        public PrecompiledProtos() {
        }
    }
