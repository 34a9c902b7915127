/*
 * Inserts a part document into an open assembly through the shared AllData.iSwApp. The part
 * arrives either by the user dragging its file from a WinForms control or by being added at a
 * computed point, and is then optionally mated to a given entity. When no entity is given,
 * GetTopLeftPointModelSpace picks the corner of the assembly's bounding box that
 * ModelToScreenSpace maps nearest to (0, 0) in the first view. When one is given, SelectFaceByName
 * finds the entity on the new component to mate against. Once insertion has been attempted, the
 * part document is closed and the assembly is reactivated.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Interop.Office.Core
{
    class AddPartToAssembly
    {

        internal AddPartToAssembly()
        {
        }


        //将零件添加到装配体的方法
        internal void AddPartToAssem(
            ref ModelDoc2 swModel,      //这个Model就是装配体
            ref ModelDoc2 Part,         //这个model就是零件
            System.Windows.Forms.Control control,
            double[] dbArr, SolidWorks.Interop.sldworks.Entity ent1)
        {

            // A null part ends the call with an alert; the checks that follow, for the application
            // and for the assembly, return silently.
            if (Part == null)
            {
                StringOperate.Alert("新建零件失败!无法将零件插入到装配体!");
                return;
            }
            if (AllData.iSwApp == null) return;

            // Only an assembly passes, since swModel is cast to AssemblyDoc below.
            if (swModel == null || swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }

            int errs = 0;
            int warns = 0;
            // Save3 with the Copy option must succeed first, because the drag-drop list and
            // IAddComponent3 both use Part.GetPathName(); on failure nothing is inserted and the
            // part stays open.
            bool res = Part.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Copy, ref errs, ref warns);
            if (!res)
            {
                return;
            }

            AssemblyDoc Assem = (AssemblyDoc)swModel;
            AllData.iSwApp.ActivateDoc(swModel.GetTitle());
            Component2 bg;
            if (ent1 == null)
            {
                // With no target entity the user may drag the part file from control. DoDragDrop
                // blocks until the drop or cancel, and a changed component count means the drop
                // inserted it. Example: 5 before and 6 after closes the part and returns without
                // calling IAddComponent3.
                int icount = Assem.GetComponentCount(true);
                DataObject data = new DataObject();
                StringCollection strFiles = new StringCollection();
                strFiles.Add(Part.GetPathName());
                data.SetFileDropList(strFiles);
                control.DoDragDrop(data, DragDropEffects.All);

                int icount2 = Assem.GetComponentCount(true);
                if (icount2 != icount)
                {
                    AllData.iSwApp.CloseDoc(Part.GetTitle());
                    return;
                }
            }

            // If nothing was dropped, the part goes to the chosen bounding-box corner; with a
            // target entity, the caller's dbArr must hold x, y and z.
            if (ent1 == null) dbArr = GetTopLeftPointModelSpace(swModel);

            // A null result skips mating and selection, but the part is still closed below.
            bg = Assem.IAddComponent3(Part.GetPathName(), dbArr[0], dbArr[1], dbArr[2]);

            if (bg != null)//添加成功
            {
                if (ent1 != null)
                {
                    // Without a matching face or edge, the new component stays unmated.
                    SolidWorks.Interop.sldworks.Entity ent2 = SelectFaceByName(bg);
                    if (ent2 != null)//添加成功即取到传动件上顶面
                    {
                        swModel.ClearSelection2(true);

                        // ent1 replaces the selection and ent2 is appended, so AddMate3 sees
                        // exactly these two; its error code lands in errs.
                        ent1.Select4(false, null);
                        ent2.Select4(true, null);
                        Assem.AddMate3(
                            (int)swMateType_e.swMateCONCENTRIC,
                            (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, false, out errs);

                    }

                }
                swModel.ClearSelection2(true);
                bg.Select3(false, null);
            }
            AllData.iSwApp.CloseDoc(Part.GetTitle());
            AllData.iSwApp.ActivateDoc(swModel.GetTitle());
        }

        /// <summary>
        /// Returns the first face on a solid body of the component whose entity name ends with
        /// face2, or, in a body with no such face, the first edge ending with line2. The outer loop
        /// does not stop after a hit, so a later body's matching face replaces an earlier result.
        /// Any exception returns what was found so far, possibly null.
        /// </summary>
        internal SolidWorks.Interop.sldworks.Entity SelectFaceByName(SolidWorks.Interop.sldworks.Component2 swComp)

        {
            SolidWorks.Interop.sldworks.ModelDoc2 swDoc = (SolidWorks.Interop.sldworks.ModelDoc2)swComp.GetModelDoc2();

            SolidWorks.Interop.sldworks.Entity ent = null;
            try
            {
                object[] vBodyArr = (object[])swComp.GetBodies2((int)SolidWorks.Interop.swconst.swBodyType_e.swSolidBody);
                if (vBodyArr == null) return null;
                foreach (SolidWorks.Interop.sldworks.Body2 body in vBodyArr)
                {
                    for (SolidWorks.Interop.sldworks.Face2 face = (SolidWorks.Interop.sldworks.Face2)body.GetFirstFace(); face != null; face = face.GetNextFace() as SolidWorks.Interop.sldworks.Face2)
                    {
                        string name = swDoc.GetEntityName(face);
                        // EndsWith is case-sensitive here: topface2 matches, Face2 does not.
                        if (name.EndsWith("face2"))
                        {
                            SolidWorks.Interop.sldworks.Entity ent1 = (SolidWorks.Interop.sldworks.Entity)face;
                            ent = ent1.GetSafeEntity();
                            break;
                        }
                    }
                    // Edges are searched only while ent is null, so an edge never replaces a face
                    // already found.
                    if (ent == null)
                    {
                        object[] vEdge = (object[])body.GetEdges();
                        foreach (object obj1 in vEdge)
                        {
                            SolidWorks.Interop.sldworks.Edge line = (SolidWorks.Interop.sldworks.Edge)obj1;
                            string name = swDoc.GetEntityName(line);
                            if (name.EndsWith("line2"))
                            {
                                SolidWorks.Interop.sldworks.Entity ent1 = (SolidWorks.Interop.sldworks.Entity)line;
                                ent = ent1.GetSafeEntity();
                                break;
                            }
                        }
                    }




                }

            }
            catch (System.Exception)
            {
            }
            return ent;
        }


        /// <summary>
        /// Same search as the Component2 overload, but over a part's bodies; a ModelDoc2 that is
        /// not a PartDoc fails the cast and null is returned.
        /// </summary>
        internal SolidWorks.Interop.sldworks.Entity SelectFaceByName(SolidWorks.Interop.sldworks.ModelDoc2 swDoc)
        {
            SolidWorks.Interop.sldworks.Entity ent = null;
            try
            {
                SolidWorks.Interop.sldworks.PartDoc swPart = (SolidWorks.Interop.sldworks.PartDoc)swDoc;
                object[] vBodyArr = (object[])swPart.GetBodies2((int)SolidWorks.Interop.swconst.swBodyType_e.swSolidBody, false);
                if (vBodyArr == null) return null;
                foreach (SolidWorks.Interop.sldworks.Body2 body in vBodyArr)
                {
                    for (SolidWorks.Interop.sldworks.Face2 face = (SolidWorks.Interop.sldworks.Face2)body.GetFirstFace(); face != null; face = face.GetNextFace() as SolidWorks.Interop.sldworks.Face2)
                    {
                        string name = swDoc.GetEntityName(face);
                        if (name.EndsWith("face2"))
                        {
                            SolidWorks.Interop.sldworks.Entity ent1 = (SolidWorks.Interop.sldworks.Entity)face;
                            ent = ent1.GetSafeEntity();
                            break;
                        }
                    }
                    if (ent == null)
                    {
                        object[] vEdge = (object[])body.GetEdges();
                        foreach (object obj1 in vEdge)
                        {
                            SolidWorks.Interop.sldworks.Edge line = (SolidWorks.Interop.sldworks.Edge)obj1;
                            string name = swDoc.GetEntityName(line);
                            if (name.EndsWith("line2"))
                            {
                                SolidWorks.Interop.sldworks.Entity ent1 = (SolidWorks.Interop.sldworks.Entity)line;
                                ent = ent1.GetSafeEntity();
                                break;
                            }
                        }
                    }




                }

            }
            catch (System.Exception)
            {
            }
            return ent;
        }



        internal void AddPartToAssem(ref ModelDoc2 Assem, ref ModelDoc2 Part)
        {
        }




        //------ModelToScreenSpace-------

        internal double[] GetTopLeftPointModelSpace(ModelDoc2 Assem)
        {
            // Returns the corner of the assembly's bounding box, sketches included, whose x and y
            // after ModelToScreenSpace are closest to (0, 0).
            AssemblyDoc asmDoc = (AssemblyDoc)Assem;
            // GetBox gives two opposite corners as x1, y1, z1, x2, y2, z2; the eight points below
            // are every mix of them.
            double[] boxArr = (double[])asmDoc.GetBox((int)swBoundingBoxOptions_e.swBoundingBoxIncludeSketches);

            double x1 = boxArr[0];
            double y1 = boxArr[1];
            double z1 = boxArr[2];

            double x2 = boxArr[3];
            double y2 = boxArr[4];
            double z2 = boxArr[5];

            double dy = y2 - y1;
            double dz = z2 - z1;

            //这是八个顶点
            ArrayList pointArr = new ArrayList();
            pointArr.Add(new double[] { x1, y1, z1 });
            pointArr.Add(new double[] { x1, y1 + dy, z1 });
            pointArr.Add(new double[] { x1, y1 + dy, z1 + dz });
            pointArr.Add(new double[] { x1, y1, z1 + dz });

            pointArr.Add(new double[] { x2, y2, z2 });
            pointArr.Add(new double[] { x2, y2 - dy, z2 - dz });
            pointArr.Add(new double[] { x2, y2, z2 - dz });
            pointArr.Add(new double[] { x2, y2 - dy, z2 });


            ArrayList tmpArr = new ArrayList();//用于保存生成的返回值

            foreach (double[] arg in pointArr)
            {
                tmpArr.Add(ModelToScreenSpace(Assem, arg));
            }


            // A strict less-than keeps the first corner on ties, and if every distance is 100000
            // or more, corner 0 wins. Example: (30, 40) gives 50 and beats (60, 80) at 100.
            int ia = 100000;
            int ib = 0;
            for (int i = 0; i < tmpArr.Count; i++)//判断到中心最近的点
            {
                int[] iArr = (int[])tmpArr[i];
                int ix = iArr[0];
                int iy = iArr[1];
                int ic = Convert.ToInt32(Math.Sqrt(ix * ix + iy * iy));
                if (ic < ia)
                {
                    ia = ic; ib = i;
                }

            }


            //返回相对了的坐标值
            return (double[])pointArr[ib];

        }

        /// <summary>
        /// Multiplies a model point by the first model view's Transform, which needs an open view,
        /// and rounds each coordinate with Convert.ToInt32, halves going to even, so 2.5 gives 2.
        /// </summary>
        internal int[] ModelToScreenSpace(ModelDoc2 Assem, double[] dbArr)
        {
            SolidWorks.Interop.sldworks.MathUtility swMathUtil = (SolidWorks.Interop.sldworks.MathUtility)AllData.iSwApp.GetMathUtility();
            SolidWorks.Interop.sldworks.ModelView swModelView = (SolidWorks.Interop.sldworks.ModelView)Assem.GetFirstModelView();
            SolidWorks.Interop.sldworks.MathTransform swTransfromPosition = swModelView.Transform;
            SolidWorks.Interop.sldworks.MathPoint swPointPosition = (SolidWorks.Interop.sldworks.MathPoint)swMathUtil.CreatePoint(dbArr);
            swPointPosition = (SolidWorks.Interop.sldworks.MathPoint)swPointPosition.MultiplyTransform(swTransfromPosition);

            double[] vPointPositionScaled;
            vPointPositionScaled = (double[])swPointPosition.ArrayData;
            //这是当前的模型中placeVector的屏幕位置坐标
            int[] xyzPositionArr = new int[3] { Convert.ToInt32(vPointPositionScaled[0]), Convert.ToInt32(vPointPositionScaled[1]), Convert.ToInt32(vPointPositionScaled[2]) };
            return xyzPositionArr;
        }

    }
}
