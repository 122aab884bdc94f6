/*
 * Holds the data attached to one node of a tree-style dropdown: a Revit category id, type id,
 * optional family id, a preview bitmap and a flag for nodes without a preview. The two
 * constructors differ only in whether a family id is recorded. Every property is a plain
 * read-write wrapper over its field, with no checks.
 */
using Autodesk.Revit.DB;
using System.Drawing;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Forms;

namespace IxneVio.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// 树状下拉框节点Tag对应的类
    /// </summary>
    public class TreeNodeTagInfo
    {
        #region Private members

        Autodesk.Revit.DB.ElementId _categoryId;
        Bitmap _previewImage;
        /// <summary>
        /// Neither constructor sets this, so it starts false until NoImage is assigned, whatever
        /// _previewImage holds.
        /// </summary>
        bool _noImage;
        Autodesk.Revit.DB.ElementId _typeId;
        /// <summary>
        /// Stays null when the three-argument constructor is used, since only the four-argument one
        /// assigns it.
        /// </summary>
        Autodesk.Revit.DB.ElementId _familyId;

        #endregion

        #region --Public Properties--
        /// <summary>
        /// 当前节点无预览图片
        /// </summary>
        public bool NoImage
        {
            get { return _noImage; }
            set { _noImage = value; }
        }

        #endregion

        #region --Constructor--

        /// <summary>
        /// 二级菜单tag
        /// </summary>
        public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId, Autodesk.Revit.DB.ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            // The image is stored as given, null included; NoImage is not updated to match it.
            _previewImage = image;

        }
        /// <summary>
        /// 三级菜单Tag
        /// </summary>
        public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId, Autodesk.Revit.DB.ElementId famId, Autodesk.Revit.DB.ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }

        /// <summary>
        /// 类型id
        /// </summary>
        public Autodesk.Revit.DB.ElementId TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 族
        /// </summary>
        public Autodesk.Revit.DB.ElementId FamilyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        /// <summary>
        /// 预览图
        /// </summary>
        public Bitmap PreviewImage
        {
            // Returns the stored Bitmap reference itself, not a copy.
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        /// <summary>
        /// 类别ID
        /// </summary>
        public Autodesk.Revit.DB.ElementId CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        #endregion
    }
}
