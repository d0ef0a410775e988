/*
 * Builds an FLAMovie model from an FLA document read through a FilesLibrary, and can write that
 * model out as XML together with copies of the bitmaps it references. loadFLA must run first,
 * because it stores the library, resets m_bitmaps and fills flaContext, and writeAnimation then
 * serializes and copies from that state. Parsing goes from DOMDocument.xml to each symbol's own
 * XML under "LIBRARY\", and every timeline then passes through layers, frames and elements down to
 * the transformation, color and text attributes. Missing or unparsable attributes fall back to
 * defaults through the parseString helpers. readXML stands apart and only deserializes a file
 * written earlier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Xml;
using SimpleXML;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

namespace FlashAnimation
{
    public class FLAParser
    {
        /// <summary>
        /// Set by loadFLA and read later by loadAndParseSymbol and copyBitmapToLibrary; every
        /// lookup key is built with a "LIBRARY\" prefix except the top-level DOMDocument.xml.
        /// </summary>
        private FilesLibrary m_filesLibrary;

        /// <summary>
        /// Replaced by a new movie on each loadFLA call; this is the object writeAnimation
        /// serializes.
        /// </summary>
        private FLAMovie flaContext;

        /// <summary>
        /// Maps each bitmap's libraryItemName as written in the FLA to its flattened file name; the
        /// first occurrence of a name wins, later instances reuse it.
        /// </summary>
        private Dictionary<string,string> m_bitmaps = new Dictionary<string, string>();
        
        public FLAParser()
        {
        }

        /// <summary>
        /// Serializes flaContext, then copies every registered bitmap next to the XML. A path
        /// without an extension gets ".xml", so "out/anim" is written as "out/anim.xml".
        /// </summary>
        public void writeAnimation(string pathToXML)
        {
            // Taken before the extension is added, which changes only the file name, so the
            // bitmaps land in the same directory as the XML.
            string folder = Path.GetDirectoryName(pathToXML);
            
            XmlSerializer serializer = new XmlSerializer(typeof(FLAMovie));
            if (!Path.HasExtension(pathToXML))
                pathToXML = Path.ChangeExtension(pathToXML, "xml");
            TextWriter textWriter = new StreamWriter(pathToXML);
            serializer.Serialize(textWriter, flaContext);
            textWriter.Close();

            // The key is the original library name used for lookup and the value is the flat file
            // name written into folder.
            foreach (KeyValuePair<string, string> item in m_bitmaps)
            {
                copyBitmapToLibrary(item.Key, item.Value, folder);
            }
        }

        void flattenBitmapsHierarchy()
        {
        }

        /// <summary>
        /// Reads the bitmap from the library under "LIBRARY\" plus its unflattened name and writes
        /// it to folder under the flattened name. A missing key only logs a warning, and a null
        /// stream is skipped without a message.
        /// </summary>
        void copyBitmapToLibrary(string originalFilename, string flattenedFilename, string folder)
        {
            string destFilename = Path.Combine(folder, flattenedFilename);
            // Forward slashes become backslashes before the directory part is taken from the
            // destination path.
            string destFolder = Path.GetDirectoryName(destFilename.Replace("/", "\\"));
            // The target directory has to exist before File.Create is called.
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(destFolder);
            }

            string keyMapped = "LIBRARY\\" + originalFilename;

            if (m_filesLibrary.exists(keyMapped))
            {
                Stream inputData = m_filesLibrary.get(keyMapped);
                if (inputData != null)
                {
                    // File.Create overwrites any file already at the destination.
                    using (FileStream destinationStream = File.Create(destFilename))
                        CopyStream(inputData, destinationStream);
                }
            }
            else
            {
                Debug.LogWarning(keyMapped + " doesn't exists!");
            }
        }

        /// <summary>
        /// Copies from the input's current position in 8 KB chunks until Read returns 0; the output
        /// is neither flushed nor rewound here.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }

        /// <summary>
        /// Deserializes a file written by writeAnimation into a new FLAMovie; no parser field is
        /// read or changed.
        /// </summary>
        public FLAMovie readXML(string pathToXML)
        {
            FLAMovie flaMovie = null;
            TextReader textReader = new StreamReader(pathToXML);
            XmlSerializer deserializer = new XmlSerializer(typeof(FLAMovie));
            flaMovie = (FLAMovie)deserializer.Deserialize(textReader);
            textReader.Close();
            return flaMovie;
        }

        /// <summary>
        /// Resets bitmap tracking, parses DOMDocument.xml, and then handles the document's children
        /// in their XML order. "folders" and "media" are skipped, "symbols" loads every included
        /// symbol, and "timelines" must hold exactly one timeline, which becomes the movie's main
        /// timeline.
        /// </summary>
        public void loadFLA(FilesLibrary filesLibrary)
        {
            m_filesLibrary = filesLibrary;

            // Without this, bitmaps found in an earlier load would be copied again by
            // writeAnimation.
            m_bitmaps.Clear();

            SimpleXMLDOM doc = new SimpleXMLDOM(new XmlTextReader(filesLibrary.get("DOMDocument.xml")));

            flaContext = new FLAMovie();
            flaContext.dataPath = string.Empty;

            SimpleXMLNode docNode = doc.findNode("DOMDocument");
            // Returning here leaves flaContext as a fresh movie with only dataPath set.
            if (docNode == null)
            {
                Debug.LogWarning("does not contain 'DOMDocument' tag!");
                return;
            }

            // The defaults are a white background, 550 by 400 and 24 fps. The color default is
            // used only for an empty attribute, while the float defaults are also used for text
            // that cannot be parsed.
            flaContext.backgroundColor = parseStringColor(docNode.getAttribute("backgroundColor", string.Empty), new Color32(255, 255, 255, 255));
            flaContext.width = parseStringFloat(docNode.getAttribute("width", string.Empty), 550.0f);
            flaContext.height = parseStringFloat(docNode.getAttribute("height", string.Empty), 400.0f);
            flaContext.frameRate = parseStringFloat(docNode.getAttribute("frameRate", string.Empty), 24.0f);

            for (int iNode = 0; iNode < docNode.m_children.Count; ++iNode)
            {
                SimpleXMLNode childNode = docNode.m_children[iNode];
                if (childNode.name == "folders")
                {
                    continue;
                }
                else
                if (childNode.name == "media")
                {
                    continue;
                }
                else
                if (childNode.name == "symbols")
                {
                    parseSymbols(flaContext, childNode);
                }
                else
                if (childNode.name == "timelines")
                {
                    // Either zero or several timelines throw, so the loop below runs exactly once.
                    if (childNode.m_children.Count != 1)
                    {
                        throw (new Exception("only single timeline is allowed!"));
                    }

                    foreach (SimpleXMLNode singleTimeLineNode in childNode.m_children)
                    {
                        flaContext.timeline = parseDOMTimeline(flaContext, singleTimeLineNode);
                    }
                }
                else
                {
                }
            }
        }

        

        /// <summary>
        /// Each Include is added to context.symbols before its XML is loaded, so a symbol stays in
        /// the list even when loadAndParseSymbol returns early with a warning and leaves its
        /// timeline unset. itemIcon is set only when the attribute exists, and other child nodes
        /// are logged and ignored.
        /// </summary>
        void parseSymbols(FLAMovie context, SimpleXMLNode symbolsNode)
        {
            for (int iNode = 0; iNode < symbolsNode.m_children.Count; ++iNode)
            {
                SimpleXMLNode symbolNode = symbolsNode.m_children[iNode];
                if (symbolNode.name == "Include")
                {
                    FLASymbol symbol = new FLASymbol();
                    // The extension is dropped and any folder part kept. loadAndParseSymbol puts back the "LIBRARY\"
                    // prefix and the ".xml" extension, so "Symbol 1.xml" is read as
                    // "LIBRARY\Symbol 1.xml".
                    symbol.href = Path.ChangeExtension(symbolNode.getAttribute("href", string.Empty), null);
                    if (symbolNode.hasAttribute("itemIcon"))
                    {
                        symbol.itemIcon = parseStringInt(symbolNode.getAttribute("itemIcon", string.Empty), 0);
                    }

                    context.symbols.Add(symbol);

                    loadAndParseSymbol(context, symbol);
                }
                else
                {
                    Debug.Log("unknown node in symbols: " + symbolNode.name);
                }
            }
        }

        /// <summary>
        /// Shared by the main timeline and symbol timelines. Layers are parsed, stripped of those
        /// with no transformable content, and then measured for total length.
        /// </summary>
        FLATimeline parseDOMTimeline(FLAMovie context, SimpleXMLNode singleTimeLineNode)
        {
            FLATimeline timeline = new FLATimeline();
            if (singleTimeLineNode.name != "DOMTimeline")
            {
                throw (new Exception("not a DOMTimeline!"));
            }
            
            // The name and currentFrame come from the DOMTimeline node, and currentFrame falls
            // back to 0.
            timeline = new FLATimeline();
            timeline.name = singleTimeLineNode.getAttribute("name", string.Empty);
            timeline.currentFrame = parseStringInt(singleTimeLineNode.getAttribute("currentFrame", string.Empty), 0);
            
            foreach (SimpleXMLNode layerNode in singleTimeLineNode.m_children)
            {
                if (layerNode.name == "layers")
                {
                    foreach (SimpleXMLNode singleLayerNode in layerNode.m_children)
                    {
                        if (singleLayerNode.name == "DOMLayer")
                        {
                            // Inserting at index 0 reverses XML order: layers A, B, C in the file
                            // end up as C, B, A in the list.
                            timeline.layers.Insert(0, parseSingleLayer(context, timeline, singleLayerNode));
                        }
                        else
                        {
                            Debug.Log("unknown node in layer: " + singleLayerNode.name);
                        }
                    }
                }
                else
                {
                    Debug.Log("unknown node in DOMLayer: " + layerNode.name);
                }
            }

            // Trimming runs before counting, so frames on removed layers do not lengthen the
            // timeline.
            trimObsoleteLayers(timeline);

            timeline.totalFrames = calculateTotalFrames(timeline);

            return timeline;
        }

        /// <summary>
        /// Takes the largest index plus duration over all frames of all layers. For example, frames
        /// (0, 10) and (10, 5) give 15, and a timeline without layers or frames gives 0.
        /// </summary>
        int calculateTotalFrames(FLATimeline timeline)
        {
            int totalFrames = 0;
            foreach (FLALayer layer in timeline.layers)
            {
                foreach (FLAFrame frame in layer.frames)
                {
                    int frameEnd = frame.index + frame.duration;
                    if (totalFrames < frameEnd)
                        totalFrames = frameEnd;
                }
            }

            return totalFrames;
        }

        void trimObsoleteLayers(FLATimeline timeline)
        {
            // Going backwards keeps RemoveAt from shifting indices that have not been visited yet.
            for (int index = timeline.layers.Count - 1; index >= 0; --index)
            {
                if (layerIsObsolete(timeline.layers[index]))
                {
                    timeline.layers.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// A layer counts as obsolete when the element list of every frame is obsolete, so a layer
        /// with no frames, or only empty frames, is removed.
        /// </summary>
        bool layerIsObsolete(FLALayer layer)
        {
            bool isObsolete = true;
            for (int iFrame = 0; iFrame < layer.frames.Count; ++iFrame)
            {
                if (!areElementsObsolete(layer.frames[iFrame].elements))
                {
                    isObsolete = false;
                    break;
                }
            }

            return isObsolete;
        }

        /// <summary>
        /// Returns false as soon as any element carries a transformation, either directly or nested
        /// at any depth inside groups. Groups are tested first and judged only by their members,
        /// and an empty list counts as obsolete.
        /// </summary>
        bool areElementsObsolete(List<FLAElement> elements)
        {
            bool isObsolete = true;
            for (int iElement = 0; iElement < elements.Count; ++iElement)
            {
                FLAElementGroup elementGroup = elements[iElement] as FLAElementGroup;
                if (elementGroup != null)
                {
                    if (!areElementsObsolete(elementGroup.members))
                    {
                        isObsolete = false;
                        break;
                    }
                }
                else
                {
                    FLAElementWithTransformation elementWithTransformation = elements[iElement] as FLAElementWithTransformation;
                    if (elementWithTransformation != null)
                    {
                        isObsolete = false;
                        break;
                    }
                }
            }

            return isObsolete;
        }

        /// <summary>
        /// color is set only when present. locked defaults to false and visible to true, but any
        /// non-empty value other than "true" reads as false. A layer without a "frames" node comes
        /// back with no frames and is later trimmed.
        /// </summary>
        FLALayer parseSingleLayer(FLAMovie context, FLATimeline timeline, SimpleXMLNode layerNode)
        {
            FLALayer layer = new FLALayer();
            layer.name = layerNode.getAttribute("name", string.Empty);
            if (layerNode.hasAttribute("color"))
            {
                layer.color = parseStringColor(layerNode.getAttribute("color", string.Empty), new Color32(255, 255, 255, 255));
            }
            layer.locked = parseStringBool(layerNode.getAttribute("locked", string.Empty), false);
            layer.visible = parseStringBool(layerNode.getAttribute("visible", string.Empty), true);

            SimpleXMLNode framesNode = layerNode.findNode("frames");
            if (framesNode == null)
            {
                Debug.Log("layer has no frames: " + layerNode.name);
            }
            else
            {
                // Only DOMFrame children become frames; any other node is logged and skipped.
                for (int iFrame = 0; iFrame < framesNode.m_children.Count; ++iFrame)
                {
                    SimpleXMLNode frameNode = framesNode.m_children[iFrame];
                    if (frameNode.name == "DOMFrame")
                    {
                        parseSingleFrame(context, layer, frameNode);
                    }
                    else
                    {
                        Debug.Log("in layer: " + layer.name + " found not a frame node: " + frameNode.name);
                    }
                }
            }

            return layer;
        }

        /// <summary>
        /// The frame is added to the layer before parsing, so it remains even when it has no
        /// elements. index defaults to 0 and duration to 1. tween is set only when tweenType
        /// exists, and any value other than "motion" maps to NONE.
        /// </summary>
        void parseSingleFrame(FLAMovie context, FLALayer layer, SimpleXMLNode frameNode)
        {
            FLAFrame frame = new FLAFrame();
            layer.frames.Add(frame);

            frame.index = parseStringInt(frameNode.getAttribute("index", string.Empty), 0);
            frame.duration = parseStringInt(frameNode.getAttribute("duration", string.Empty), 1);
            frame.keymode = frameNode.getAttribute("keyMode", string.Empty);
            if (frameNode.hasAttribute("name"))
                frame.name = frameNode.getAttribute("name", string.Empty);
            if (frameNode.hasAttribute("tweenType"))
            {
                frame.tween = parseTweenType(frameNode.getAttribute("tweenType", string.Empty), FLAFrame.ETween.NONE);
            }

            SimpleXMLNode elementsNode = frameNode.findNode("elements");
            if (elementsNode == null)
            {
                Debug.Log("no elements in layer: " + layer.name);
                // Returning leaves the already added frame with an empty element list, which helps
                // mark its layer obsolete.
                return;
            }
            foreach (SimpleXMLNode elementNode in elementsNode.m_children)
            {
                // Unsupported nodes, DOMShape among them, come back as null and are logged instead
                // of added.
                FLAElement element = parseFrameElement(context, frame, elementNode);
                if (element != null)
                {
                    frame.elements.Add(element);
                }
                else
                {
                    Debug.Log("unknown element: " + elementNode.name + " in layer: " + layer.name);
                }
            }
        }

        /// <summary>
        /// Dispatches on the node name. Groups recurse into their "members" children using the same
        /// frame. Any group child other than "members" drops the whole group, which returns null,
        /// even when members were already parsed.
        /// </summary>
        FLAElement parseFrameElement(FLAMovie context, FLAFrame frame, SimpleXMLNode elementNode)
        {
            if (elementNode.name == "DOMSymbolInstance")
            {
                return parseSymbolInstance(context, frame, elementNode);
            }
            else
            if (elementNode.name == "DOMBitmapInstance")
            {
                return parseBitmapInstance(context, frame, elementNode);
            }
            else
            if (elementNode.name == "DOMGroup")
            {
                FLAElementGroup group = new FLAElementGroup();
                foreach (SimpleXMLNode groupChild in elementNode.m_children)
                {
                    if (groupChild.name == "members")
                    {
                        foreach (SimpleXMLNode memberNode in groupChild.m_children)
                        {
                            FLAElement member = parseFrameElement(context, frame, memberNode);
                            if (member != null)
                            {
                                group.members.Add(member);
                            }
                            else
                            {
                                Debug.Log("unknown member: " + memberNode.name);
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("unknown element: " + elementNode.name + " during parsing of DOMGroup");
                        return null;
                    }
                }

                return group;
            }
            else
            if (elementNode.name == "DOMShape")
            {
                // Shapes produce no element at all.
                return null;
            }
            else
            if (elementNode.name == "DOMStaticText")
            {
                return parseStaticText(context, frame, elementNode);
            }

            Debug.Log("unknown element: " + elementNode.name + " during parseElement");
            return null;
        }

        /// <summary>
        /// An empty or missing value and "graphic" give GRAPHIC; any other value, such as "movie
        /// clip", gives UNKNOWN.
        /// </summary>
        FLASymbolInstance.ESymbolType parseElementSymbolType(string s)
        {
            if (string.IsNullOrEmpty(s) || s == "graphic")
            {
                return FLASymbolInstance.ESymbolType.GRAPHIC;
            }

            return FLASymbolInstance.ESymbolType.UNKNOWN;
        }

        /// <summary>
        /// Only "loop" and "single frame" are recognized. Anything else, such as an empty value or
        /// "play once", returns def, which parseSymbolInstance passes as LOOP.
        /// </summary>
        FLASymbolInstance.ELoop parseElementLoop(string s, FLASymbolInstance.ELoop def)
        {
            if (s == "loop")
            {
                return FLASymbolInstance.ELoop.LOOP;
            }
            else
            if (s == "single frame")
            {
                return FLASymbolInstance.ELoop.SINGLE_FRAME;
            }

            return def;
        }

        FLAElement parseDomShape(FLAMovie context, FLAFrame frame, SimpleXMLNode instanceNode)
        {
            return new FLADOMShape();
        }

        /// <summary>
        /// libraryItemName is kept exactly as written. firstFrame defaults to 0, and the
        /// transformation is read before the frame and loop attributes.
        /// </summary>
        FLASymbolInstance parseSymbolInstance(FLAMovie context, FLAFrame frame, SimpleXMLNode instanceNode)
        {
            FLASymbolInstance instance = new FLASymbolInstance();
            instance.libraryItemName = instanceNode.getAttribute("libraryItemName", string.Empty);
            instance.symbolType = parseElementSymbolType(instanceNode.getAttribute("symbolType", string.Empty));

            parseTransformationOfElement(instance, instanceNode);

            instance.firstFrame = parseStringInt(instanceNode.getAttribute("firstFrame", string.Empty), 0);
            instance.loop = parseElementLoop(instanceNode.getAttribute("loop", string.Empty), FLASymbolInstance.ELoop.LOOP);

            return instance;
        }

        /// <summary>
        /// Flattens the library path into one file name. "Bitmaps/hero.png" becomes
        /// "LIBRARY\Bitmaps/hero.png", then "LIBRARY\Bitmaps\hero.png", and finally
        /// "LIBRARY_Bitmaps_hero.png". The unflattened name is registered so writeAnimation can
        /// later find the source in the library.
        /// </summary>
        FLABitmapInstance parseBitmapInstance(FLAMovie context, FLAFrame frame, SimpleXMLNode instanceNode)
        {
            FLABitmapInstance instance = new FLABitmapInstance();
            string bitmapImplicitName = instanceNode.getAttribute("libraryItemName", string.Empty);
            // Slashes are turned into backslashes before backslashes become underscores, so both
            // separator styles end up as "_".
            instance.libraryItemName = ("LIBRARY\\" + bitmapImplicitName).Replace("/", "\\").Replace("\\", "_");
            if (!m_bitmaps.ContainsKey(bitmapImplicitName))
            {
                m_bitmaps.Add(bitmapImplicitName, instance.libraryItemName);
            }

            parseTransformationOfElement(instance, instanceNode);

            return instance;
        }

        /// <summary>
        /// width and height default to 0 and autoExpand to false. Text runs are read only when a
        /// textRuns node exists, otherwise the run list stays empty.
        /// </summary>
        FLAStaticText parseStaticText(FLAMovie context, FLAFrame frame, SimpleXMLNode instanceNode)
        {
            FLAStaticText text = new FLAStaticText();

            parseTransformationOfElement(text, instanceNode);

            text.width = parseStringFloat(instanceNode.getAttribute("width", string.Empty),0.0f);
            text.height = parseStringFloat(instanceNode.getAttribute("height", string.Empty),0.0f);
            text.autoExpand = parseStringBool(instanceNode.getAttribute("autoExpand", string.Empty),false);

            SimpleXMLNode runsNodes = instanceNode.findNode("textRuns");
            if (runsNodes != null)
                parseTextRuns(text, runsNodes);

            return text;
        }

        /// <summary>
        /// Each DOMTextRun is added even if it lacks characters or attributes. When DOMTextAttrs
        /// exists, face defaults to "bebasneue", size to 16 and fillColor to white. Children of
        /// other names are ignored without a log.
        /// </summary>
        void parseTextRuns(FLAStaticText text, SimpleXMLNode runsNode)
        {
            foreach (SimpleXMLNode runNode in runsNode.m_children)
            {
                if (runNode.name == "DOMTextRun")
                {
                    FLAStaticText.FLATextRun textrun = new FLAStaticText.FLATextRun();
                    text.runs.Add(textrun);

                    SimpleXMLNode charactersNode = runNode.findNode("characters");
                    if (charactersNode != null)
                    {
                        textrun.characters = charactersNode.m_value;
                    }

                    SimpleXMLNode textAttrsNode = runNode.findNode("textAttrs");
                    if (textAttrsNode != null)
                    {
                        SimpleXMLNode domTextAttrsNode = textAttrsNode.findNode("DOMTextAttrs");
                        if (domTextAttrsNode != null)
                        {
                            textrun.face = domTextAttrsNode.getAttribute("face", "bebasneue");
                            textrun.size = parseStringInt(domTextAttrsNode.getAttribute("size", string.Empty), 16);
                            textrun.fillColor = parseStringColor(domTextAttrsNode.getAttribute("fillColor", string.Empty), new Color32(255, 255, 255, 255));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the center point from centerPoint3DX/Y, the transformation point, and the affine
        /// matrix, each defaulting to zero or identity. It hands them to MatrixDecomposition and
        /// then checks that the result rebuilds the same matrix. color is replaced only when a
        /// color node exists.
        /// </summary>
        void parseTransformationOfElement(FLAElementWithTransformation element, SimpleXMLNode instanceNode)
        {
            Vector2 centerPoint = new Vector2(parseStringFloat(instanceNode.getAttribute("centerPoint3DX", string.Empty), 0.0f),
                                              parseStringFloat(instanceNode.getAttribute("centerPoint3DY", string.Empty), 0.0f));

            Vector2 transformationPoint = new Vector2(0.0f, 0.0f);
            SimpleXMLNode transformationPointNode = instanceNode.findNode("transformationPoint");
            if (transformationPointNode != null)
            {
                transformationPoint = parseTransformationPoint(transformationPointNode);
            }

            FLAMatrix matrix = FLAMatrix.identity();
            SimpleXMLNode matrixNode = instanceNode.findNode("matrix");
            if (matrixNode != null)
            {
                // A matrix node without a Matrix child passes null, and parseMatrix then returns
                // identity.
                matrix = parseMatrix(matrixNode.findNode("Matrix"));
            }

            element.ft = MatrixDecomposition.buildFrameTransformation(matrix, centerPoint, transformationPoint);
            testMatrixCorrectness(element.ft, matrix);

            SimpleXMLNode colorNode = instanceNode.findNode("color");
            if (colorNode != null)
            {
                element.color = parseColor(colorNode, new FLAColor() { alphaMultiplier = 1.0f });
            }
        }

        /// <summary>
        /// Without a Point child the result is (0, 0); each coordinate also falls back to 0 on its
        /// own.
        /// </summary>
        Vector2 parseTransformationPoint(SimpleXMLNode tpointNode)
        {
            Vector2 tpoint = new Vector2(0.0f, 0.0f);
            SimpleXMLNode pointNode = tpointNode.findNode("Point");
            if (pointNode != null)
            {
                tpoint.x = parseStringFloat(pointNode.getAttribute("x", string.Empty), 0.0f);
                tpoint.y = parseStringFloat(pointNode.getAttribute("y", string.Empty), 0.0f);
            }

            return tpoint;
        }

        /// <summary>
        /// Only alphaMultiplier is read; without a Color child or that attribute, def is returned
        /// unchanged.
        /// </summary>
        FLAColor parseColor(SimpleXMLNode colorNode, FLAColor def)
        {
            FLAColor color = def;
            SimpleXMLNode colorNodeInside = colorNode.findNode("Color");
            if (colorNodeInside != null)
            {
                if (colorNodeInside.hasAttribute("alphaMultiplier"))
                {
                    color.alphaMultiplier = parseStringFloat(colorNodeInside.getAttribute("alphaMultiplier", string.Empty), 1.0f);
                }
            }
            return color;
        }

        /// <summary>
        /// Each component falls back separately to its identity value. A Matrix with only tx="10"
        /// gives a=1, b=0, c=0, d=1, tx=10, ty=0.
        /// </summary>
        FLAMatrix parseMatrix(SimpleXMLNode matrixNode)
        {
            FLAMatrix matrix = FLAMatrix.identity();
            if (matrixNode != null)
            {
                matrix.a = parseStringFloat(matrixNode.getAttribute("a", string.Empty), 1.0f);
                matrix.b = parseStringFloat(matrixNode.getAttribute("b", string.Empty), 0.0f);
                matrix.c = parseStringFloat(matrixNode.getAttribute("c", string.Empty), 0.0f);
                matrix.d = parseStringFloat(matrixNode.getAttribute("d", string.Empty), 1.0f);
                matrix.tx = parseStringFloat(matrixNode.getAttribute("tx", string.Empty), 0.0f);
                matrix.ty = parseStringFloat(matrixNode.getAttribute("ty", string.Empty), 0.0f);
            }

            return matrix;
        }

        /// <summary>
        /// Only "motion" is recognized; every other value returns def.
        /// </summary>
        FLAFrame.ETween parseTweenType(string tween, FLAFrame.ETween def)
        {
            if (tween == "motion")
            {
                return FLAFrame.ETween.MOTION;
            }

            return def;
        }

        /// <summary>
        /// Expects "#RRGGBB" and skips the first character, so "#FF8000" gives r=255, g=128, b=0
        /// with alpha always 255. def is used only for null or empty input. Shorter strings make
        /// Substring throw ArgumentOutOfRangeException, and non-hex digits throw FormatException.
        /// </summary>
        Color32 parseStringColor(string s, Color32 def)
        {
            Color32 result = new Color32();
            if (string.IsNullOrEmpty(s))
            {
                result = def;
            }
            else
            {
                result.r = (byte)parseStringHexInt(s.Substring(1, 2));
                result.g = (byte)parseStringHexInt(s.Substring(3, 2));
                result.b = (byte)parseStringHexInt(s.Substring(5, 2));
                result.a = 255;
            }

            return result;
        }

        /// <summary>
        /// Int32.TryParse uses the current culture; empty, non-numeric or out-of-range text such as
        /// "3000000000" yields def.
        /// </summary>
        int parseStringInt(string s, int def)
        {
            int parsedValue;
            if (!Int32.TryParse(s, out parsedValue))
            {
                parsedValue = def;
            }

            return parsedValue;
        }

        int parseStringHexInt(string s)
        {
            // Base-16 conversion, so "80" gives 128; invalid digits throw FormatException instead
            // of falling back.
            return Convert.ToInt32(s, 16);
        }

        /// <summary>
        /// Only the exact lowercase "true" is true; "True" or "1" read as false, and def applies
        /// only to null or empty.
        /// </summary>
        bool parseStringBool(string s, bool def)
        {
            if (string.IsNullOrEmpty(s))
            {
                return def;
            }
            return (s == "true");
        }

        float parseStringFloat(string s, float def)
        {
            float parsedValue;
            // The invariant culture makes "1.5" parse the same on every system locale; anything
            // unparsable yields def.
            if (!float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedValue))
            {
                parsedValue = def;
            }

            return parsedValue;
        }

        /// <summary>
        /// Resolves the symbol's XML as "LIBRARY\" plus href plus ".xml", then walks DOMSymbolItem,
        /// timeline and DOMTimeline. A missing level logs a warning and leaves symbol.timeline
        /// unset. The timeline found goes through the same parseDOMTimeline as the main one,
        /// including layer reversal and trimming.
        /// </summary>
        void loadAndParseSymbol(FLAMovie context, FLASymbol symbol)
        {
            string pathToSymbol = "LIBRARY\\" + symbol.href + ".xml";

            SimpleXMLDOM symbolDoc = new SimpleXMLDOM(new XmlTextReader(m_filesLibrary.get(pathToSymbol)));

            SimpleXMLNode symbolNode = symbolDoc.findNode("DOMSymbolItem");
            if (symbolNode == null)
            {
                Debug.LogWarning(pathToSymbol + " does not contain 'DOMSymbolItem' tag!");
                return;
            }

            SimpleXMLNode symbolTimelineNode = symbolNode.findNode("timeline");
            if (symbolTimelineNode == null)
            {
                Debug.LogWarning(pathToSymbol + " 'DOMSymbolItem' does not contain 'timeline' tag!");
                return;
            }

            SimpleXMLNode domTimelineNode = symbolTimelineNode.findNode("DOMTimeline");
            if (domTimelineNode == null)
            {
                Debug.LogWarning(pathToSymbol + " 'timeline' does not contain 'DOMTimeline' tag!");
                return;
            }

            symbol.timeline = parseDOMTimeline(context, domTimelineNode);
        }

        bool areFloatsEqual(float a, float b)
        {
            // The tolerance is 0.001, so 1.0005 and 1.0 count as equal.
            return (Mathf.Abs(a - b) < 0.001f);
        }

        /// <summary>
        /// Rebuilds a 4x4 matrix from the decomposed transformation and compares its 2D affine
        /// entries: a at [0,0], c at [0,1], tx at [0,3], b at [1,0], d at [1,1], ty at [1,3]. A
        /// mismatch only logs a warning, and the decomposed transformation is still kept on the
        /// element.
        /// </summary>
        void testMatrixCorrectness(FLAFrameTransformation ft, FLAMatrix flaMatrix)
        {
            Matrix4x4 tm = MatrixDecomposition.buildMatrixFromFrameTransformation(ft);
            if (!areFloatsEqual(tm[0, 0], flaMatrix.a)
            || !areFloatsEqual(tm[0, 1], flaMatrix.c)
            || !areFloatsEqual(tm[0, 3], flaMatrix.tx)
            || !areFloatsEqual(tm[1, 0], flaMatrix.b)
            || !areFloatsEqual(tm[1, 1], flaMatrix.d)
            || !areFloatsEqual(tm[1, 3], flaMatrix.ty))
            {
                Debug.LogWarning("matrices not equal!\ntm: " + tm + "\nfla: " + flaMatrix + "\npivot: " + ft.transformationPoint + "\ncenter:" + ft.center + "\nmatrix: " + ft.matrix);
            }
        }

    }
}
