/*
 * Builds whole entity records, one struct per kind of scene item. Each record has Version 1, a
 * table name and type, and a fixed set of components from the previous file. CommonItem chooses
 * the template, bound-box frequency, decal and icon flags from a type string. The other structs
 * hard-wire those choices for groups, decals, icons, arrow lines and point lights. The matrix and
 * bounds the caller passes go into ComBasic, except where a struct below routes them elsewhere.
 */
using MovieEditor.DataLayer;
using System;
using System.Numerics;
using System.Drawing;

namespace MovieEditor.SceneEditorFileHelper
{
    struct CommonItem
    {
        /// <summary>
        /// The record name is the movie object's Text and the type is strType as given. The switch
        /// picks per-type settings before the three components are built. For example, "PointLight"
        /// gives template "light/point_light.json", frequency 1000 and usedAsIcon 1. An unmatched
        /// type keeps an empty template, frequency 50 and both flags at 0.
        /// </summary>
        public CommonItem(
            Matrix4x4 localMatrix,
            Vector3   bboxMin,
            Vector3 bboxMax,            
            KElement elment,
            string strType,
            string strModelPath = "")
        {
            Version = 1;
            _tableName = elment.MovieObject.Text;
            _tableType = strType;
            string strTemplete = string.Empty;
            int nCheckBox = 0;
            int nAcceptDecal = 0;
            int nActorBoundBoxFrequency = 50;
            switch (strType)
            {
                case "SpeedTree":
                    {
                        strTemplete = "speedtree.json";
                        nActorBoundBoxFrequency = 1000;
                    }
                    break;
                case "ParticleSystem":
                    {
                        strTemplete = "particlesystem.json";
                        nActorBoundBoxFrequency = 1000;
                    }
                    break;
                case "PointLight":
                    strTemplete = "light/point_light.json";
                    nCheckBox = 1;
                    nActorBoundBoxFrequency = 1000;
                    break;
                case "Actor":
                case "NPC":
                    {
                        strTemplete = "npc.json";
                        // Actors and NPCs take decal acceptance from the object's EnableDecal
                        // property, 1 when true.
                        nAcceptDecal = (bool)CommandHelper.GetObjectProperty(elment.MovieObject.ID, EnumPropertyType.EPT_MovieActor_EnableDecal, 0) ? 1 : 0;
                    }
                    break;
                case "Decal":
                    {
                        strTemplete = "decal.json";
                        nAcceptDecal = 1;
                        nCheckBox = 1;
                        nActorBoundBoxFrequency = 50;
                    }
                    break;
                case "Icon":
                    {
                        strTemplete = "_editor/icon.json";
                        // Icon items always use this fixed model path, replacing any strModelPath
                        // passed in.
                        strModelPath = "data/editor/sceneEditor/Icons/Decal.pss";
                    }
                    break;
                default:
                    break;

            }
            comBasic = new ComBasic(localMatrix, bboxMin, bboxMax, nActorBoundBoxFrequency);
            comEditor = new ComEditor(strTemplete);
            // nCheckBox is passed as ComRender's usedAsIcon argument.
            comRender = new ComRender(strModelPath, nAcceptDecal, nCheckBox);
                       
        }
        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComEditor comEditor;
        public ComRender comRender;
    }

    /// <summary>
    /// Group record whose bounds go into its own bounding-box component.
    /// </summary>
    struct GroupItem
    {
        public GroupItem(
            Matrix4x4 localMatrix,
            Vector3 bboxMin,
            Vector3 bboxMax)
        {
            Version = 1;
            _tableName = "Group";
            _tableType = "Group";            
            // The group's ComBasic gets zero bounds; the real bounds are held in comGroupBBox.
            comBasic = new ComBasic(localMatrix, Vector3.Zero, Vector3.Zero, 50);
            comEditor = new ComEditor("template_group.json");
            comGroupBBox = new ComGroupBBox(bboxMin, bboxMax);
            comRender = new ComRender("", 0, 0);
        }
        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComEditor comEditor;
        public ComGroupBBox comGroupBBox;
        public ComRender comRender;
    }

    /// <summary>
    /// Decal record made of placement, decal material and editor template, with no render
    /// component.
    /// </summary>
    struct DecalItem
    {
        public DecalItem(
            Matrix4x4 localMatrix,
            Vector3 bboxMin,
            Vector3 bboxMax,
            string strMtlFile,
            int nOrder)
        {
            Version = 1;
            _tableName = "Decal";
            _tableType = "Decal";
            comBasic = new ComBasic(localMatrix, bboxMin, bboxMax, 1000);
            comDecal = new ComDecal(strMtlFile, nOrder);
            comEditor = new ComEditor("decal.json");
        }

        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComDecal comDecal;
        public ComEditor comEditor;        
    }

    /// <summary>
    /// Icon record that can be clicked in the editor through a hit-test box.
    /// </summary>
    struct IconItem
    {
        public IconItem(
            Matrix4x4 localMatrix,
            Vector3 bboxMin,
            Vector3 bboxMax,
            string strIconModel)
        {
            Version = 1;
            _tableName = "Icon";
            _tableType = "Icon";
            // The placement is the identity matrix, so the stored local matrix is 1,0,0,0,
            // 0,1,0,0, 0,0,1,0, 0,0,0,1.
            comBasic = new ComBasic(Matrix4x4.Identity, bboxMin, bboxMax, 1000);
            comEditor = new ComEditor("_editor/icon.json");
            comHitTestBox = new ComHitTestBox(1);
            // Both acceptDecal and usedAsIcon are set to 1 here.
            comRender = new ComRender(strIconModel, 1, 1);
        }
        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComEditor comEditor;
        public ComHitTestBox comHitTestBox;
        public ComRender comRender;
    }

    /// <summary>
    /// Editor-only arrow-line record.
    /// </summary>
    struct GeoArrowLineItem
    {
        public GeoArrowLineItem(
            Matrix4x4 localMatrix)            
        {
            Version = 1;
            _tableName = "GeoArrowLine";
            _tableType = "GeoArrowLine";
            // The transform is carried by comGeoArrowLine's WOMatrix; ComBasic stays at identity
            // with zero bounds.
            comBasic = new ComBasic(Matrix4x4.Identity, Vector3.Zero, Vector3.Zero, 1000);
            // The second argument marks this record as editor-only (editorOnly = 1).
            comEditor = new ComEditor("geometries/geoarrowline.json", 1);
            comGeoArrowLine = new ComGeoArrowLine(localMatrix);
        }
        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComEditor comEditor;
        public ComGeoArrowLine comGeoArrowLine;

    }

    struct PointLightItem
    {
        public PointLightItem(
            KElement element,
            Matrix4x4 localMatrix, 
            Vector3 bboxMin,
            Vector3 bboxMax)
        {
            Version = 1;
            _tableName = "Point Light";
            _tableType = "PointLight";
            comBasic = new ComBasic(localMatrix, bboxMin, bboxMax, 1000);
            comEditor = new ComEditor("light/point_light.json");
            // Passing 1 sets acceptDecal; usedAsIcon keeps its default of 0.
            comRender = new ComRender("", 1);
            // Reads the element's light settings at the moment the record is built, so later edits
            // need a new record.
            comPointLight = new ComPointLight(element);
        }
        public int Version;
        public string _tableName;
        public string _tableType;
        public ComBasic comBasic;
        public ComEditor comEditor;
        public ComRender comRender;
        public ComPointLight comPointLight;
    }
}
