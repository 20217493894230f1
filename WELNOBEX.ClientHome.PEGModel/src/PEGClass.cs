/*
 * Defines byte-packed, sequential structs for pile input (section, loads, soil and rock layers)
 * and for computed results, laid out for interop. It also provides a static routine that turns one
 * input/result pair into a plain-text calculation report. popShowResult picks one of three report
 * layouts by iStakeType: 0 for driven piles, 1 for bored piles, and any other value for
 * rock-socketed piles, where it also runs its own trial loop over socket depth. The result figures
 * it prints come from the supplied ReturnPileData and are not recomputed. DToStr and StrToForm pad
 * table cells so that layer rows line up under their headers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WELNOBEX.ClientHome.PEGModel
{
    public class PEGClass
    {
        /// <summary>
        /// Fixed length of both layer arrays in ClientPileData. Only the first iSoilLayerNum or
        /// iRockLayerNum entries are read when the report is built.
        /// </summary>
        public const int IN_PILE_MAX_SOIL_COUNT = 40;
        /// <summary>
        /// Length of each byte array in DataVersion.
        /// </summary>
        public const int RESOURCE_OS_VERSION_NUM = 8;

        #region 打桩预制桩公共参数

        /// <summary>
        /// Pack = 1 removes all padding between fields. In CInPileSoil, for example, m_dHeigh
        /// starts at byte offset 1, right after the one-byte m_bDank, so anything exchanging these
        /// structs as raw memory must use the same packed layout.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct DataVersion
        {   //模块版本号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RESOURCE_OS_VERSION_NUM)]
            public Byte[] uiVersion;
            //目标操作系统位数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RESOURCE_OS_VERSION_NUM)]
            public Byte[] uiOSBit;
        }

        /// <summary>
        /// Values are 0 and 1 in declaration order. popShowResult checks only for kPSRectangle, so
        /// any other value, including out-of-range ones, is treated as a circular section.
        /// </summary>
        public enum PileSection
        {   //桩身类型
            kPSCicle,			//圆形截面桩径
            kPSRectangle		//矩形桩身宽度
        }

        /// <summary>
        /// iStakeType selects the report branch: 0, 1, or anything else for rock-socketed piles. If
        /// a layer count is larger than its array, or the array is null, the report loop throws and
        /// popShowResult returns its error text instead.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct ClientPileData
        {
            public DataVersion dataVersion; //版本信息
            public int iSoilLayerNum;       //土层数
            public int iRockLayerNum;       //岩层数
            public int iStakeType;          //桩类型

            public double dStakeTop;        //设计荷载
            public double dDiameter;        //桩身直径或宽度
            public double dVertical;        //设计垂直荷载
            public double dHorizontal;      //设计水平荷载
            public double dStakeContent;    //桩身容重
            public double dWaterProportion; //水比重
            public double dMudCoefficient;  //清孔系数
            public double dDiameterAdd;     //成孔增大值
            public double dStrength;        //岩石强度
            public double dC1;              //端阻利用系数C1
            public double dC2;              //端阻利用系数C2
            public double dDownWaterDepth;  //桩顶下水深
            public double dWashDepth;       //桩顶下冲刷深度
            public double dStakeHeight;     //桩顶以上桩长
            public double dStakeLength;     //桩顶以下桩长

            /// <summary>
            /// Marshalled as the enum's underlying int, taking 4 bytes in the packed layout.
            /// </summary>
            public PileSection ePileSect;   //计算截面类型

            /// <summary>
            /// With ByValArray the marshaller expects each array to hold exactly
            /// IN_PILE_MAX_SOIL_COUNT elements. The arrays must therefore be allocated at full
            /// length even when fewer layers are used.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = IN_PILE_MAX_SOIL_COUNT)]
            public CInPileSoil[] dtSoilArray;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = IN_PILE_MAX_SOIL_COUNT)]
            public CInPileRock[] dtRockArray;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct CInPileRock
        {   //嵌岩层数据
            public double m_dHeigh;		//厚度m
            public double m_dC1;		//单桩承载力C1
            public double m_dC2;		//单桩承载力C2
            public double m_dFrk;		//岩石抗压强度
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct CInPileSoil
        {   //土层数据
            /// <summary>
            /// The bored-pile report prints 0 as "否" (no) and any non-zero byte as "是" (yes).
            /// </summary>
            public Byte m_bDank;		//是否能透水Y=1/N=0 Defailt N
            public double m_dHeigh;		//土层厚度m
            public double m_dCarry;		//承载力Kn/m
            public double m_dFriction;  //极限摩承力Kn/m
            public double m_dWeight;	//土层容重KN/m2(地下容重)  ,值是负数
            public double m_dAmend;		//深度修正系数
            public double m_dDevol;     //液化折减系数

            public double m_dAi;		//桩侧摩擦力影响系数 （桩非嵌入，打（沉）桩桩长）
            public double m_dAr;		//桩侧桩端承载力影响系数 （桩非嵌入，打（沉）桩桩长）

            /*
               桩侧桩端承载力影响系数ar 打沉桩计算桩长输入原始数据属性。
               桩侧摩擦力影响系数ai 打沉桩计算桩长输入原始数据属性。
               其中值为负的表示打桩计算桩长中的ar,对停锤标准与沉桩深度带来的修正。
            */
        }

        /// <summary>
        /// popShowResult prints each of these fields with three decimals and does not change them.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct ReturnPileData
        {   //计算返回数据
            public double dAxleStrength;		//桩底实际作用轴向力 Kn/m
            public double dBearingCapacity;	    //允许承载力 Kn/m
            public double dDepth;				//计算桩长(含冲刷深度) m
        }

        #endregion

        /// <summary>
        /// Builds the report line by line in a StringBuilder. Section area and perimeter are
        /// computed once and shared by every branch. Any exception, such as a layer index past the
        /// array end, is caught and returned as text, so callers always receive a string.
        /// </summary>
        public static String popShowResult(ReturnPileData returnPileData, ClientPileData clientData)
        {   //目前桩计算结果显示，不支持底层框架数据显示
            try
            {
                // A circle of diameter dDiameter, or for kPSRectangle a square of that width.
                // Example: d = 1.2 m gives area 1.131 m² and perimeter 3.770 m for the circle,
                // 1.440 m² and 4.800 m for the square.
                bool rectangle = clientData.ePileSect == PileSection.kPSRectangle;
                double pileArea = rectangle ? Math.Pow(clientData.dDiameter, 2) : Math.PI * Math.Pow(clientData.dDiameter / 2, 2);
                // The same factor also scales the enlarged hole diameter in the bored-pile branch,
                // so a square section gives a square hole perimeter.
                double perimeterPerWidth = rectangle ? 4 : Math.PI;
                double pilePerimeter = perimeterPerWidth * clientData.dDiameter;    //周长

                StringBuilder traceText = new StringBuilder();

                //打（沉）桩
                if (clientData.iStakeType == 0)
                {
                    // Driven-pile layout. Each soil row shows thickness, bearing value, friction
                    // and the ai/ar coefficients.
                    traceText.AppendLine("                桩基非嵌岩打入桩沉桩桩长计算                        ");
                    traceText.AppendLine("---------------------------------------------- 单位：KN-M -------");
                    traceText.AppendLine("\t             ---------计算原始及处理数据----------        ");
                    traceText.AppendLine("\t土层数:" + clientData.iSoilLayerNum);
                    traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4} {5}", StrToForm("土 层"), StrToForm("土层厚度(m)"), StrToForm("容许承载力(kPa)"), StrToForm("极限摩阻力(kPa)"), StrToForm("桩侧摩阻力影响系数(ai)"), StrToForm("桩侧桩端承载力影响系数(ar)")));

                    // Reads dtSoilArray[0] through dtSoilArray[iSoilLayerNum - 1]. A count of 0
                    // prints only the header row.
                    for (int i = 0; i < clientData.iSoilLayerNum; ++i)
                    {
                        traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4} {5}", "第" + (1 + i).ToString() + "层", DToStr(clientData.dtSoilArray[i].m_dHeigh), DToStr(clientData.dtSoilArray[i].m_dCarry), DToStr(clientData.dtSoilArray[i].m_dFriction), DToStr(clientData.dtSoilArray[i].m_dAi), DToStr(clientData.dtSoilArray[i].m_dAr)));
                    }

                    traceText.AppendLine("\t设计直径(m):" + clientData.dDiameter.ToString("F3") + ",桩基周长(m):" + pilePerimeter.ToString("F3"));
                    traceText.AppendLine("\t桩顶作用力(kN):" + clientData.dStakeTop.ToString("F3") + ",桩底截面积(㎡):" + pileArea.ToString("F3"));
                    traceText.AppendLine("\t桩顶以下冲刷深度(m):" + clientData.dWashDepth.ToString("F3"));
                    traceText.AppendLine("\t桩容重(kN/m³):" + clientData.dStakeContent.ToString("F3"));
                    traceText.AppendLine("\t水比重(kN/m³):" + clientData.dWaterProportion.ToString("F3"));

                    traceText.AppendLine("\t             --------- 桩长计算结果数据 ----------        ");
                    traceText.AppendLine("\t打（沉）入桩单桩桩底实际作用轴向力(kN):" + returnPileData.dAxleStrength.ToString("F3"));
                    traceText.AppendLine("\t打（沉）入桩单桩轴向受压容许承载力(kN):" + returnPileData.dBearingCapacity.ToString("F3"));
                    traceText.AppendLine("\t打（沉）入桩计算桩长(含冲刷深度)(m):" + returnPileData.dDepth.ToString("F3") + "(米)");
                }
                else if (clientData.iStakeType == 1)
                {
                    //钻孔桩和挖孔桩
                    traceText.AppendLine("\t          非嵌岩钻(挖)孔灌注桩单桩轴向受压桩长计算        ");
                    traceText.AppendLine("\t            --------- 单位：KN-M ----------               ");
                    traceText.AppendLine("\t            ---------计算原始及处理数据----------         ");

                    traceText.AppendLine("\t土层数:" + clientData.iSoilLayerNum);
                    traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", StrToForm("土 层"), StrToForm("土层厚度(m)"), StrToForm("容许承载力(kPa)"), StrToForm("极限摩阻力(kPa)"), StrToForm("透水性质"), StrToForm("土层容重(KN/m^3)"), StrToForm("深度修正系数"), StrToForm("液化折减系数")));

                    for (int i = 0; i < clientData.iSoilLayerNum; ++i)
                    {
                        traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", "第" + (1 + i).ToString() + "层", DToStr(clientData.dtSoilArray[i].m_dHeigh), DToStr(clientData.dtSoilArray[i].m_dCarry), DToStr(clientData.dtSoilArray[i].m_dFriction), StrToForm(clientData.dtSoilArray[i].m_bDank == 0 ? "否" : "是"), DToStr(clientData.dtSoilArray[i].m_dWeight), DToStr(clientData.dtSoilArray[i].m_dAmend), DToStr(clientData.dtSoilArray[i].m_dDevol)));
                    }

                    traceText.AppendLine("\t设计直径(m) :" + clientData.dDiameter.ToString("F3") + ",\t成孔增大值(m) :" + clientData.dDiameterAdd.ToString("F3"));
                    // Example: a 1.2 m design diameter plus a 0.1 m enlargement gives a 1.300 m
                    // hole. For a circle its perimeter is π × 1.3 = 4.084 m, and for a square
                    // 5.200 m.
                    double holeDiameter = clientData.dDiameter + clientData.dDiameterAdd;   //成孔直径
                    traceText.AppendLine("\t成孔直径(m) :" + holeDiameter.ToString("F3") + "\t成孔周长(m) :" + (perimeterPerWidth * holeDiameter).ToString("F3"));
                    traceText.AppendLine("\t桩顶作用力:" + clientData.dStakeTop.ToString("F3") + ",\t桩底截面积(㎡) :" + pileArea.ToString("F3"));
                    // These two depths use default ToString rather than "F3", so they print at
                    // full precision.
                    traceText.AppendLine("\t桩顶以下水位深度(m) :" + clientData.dDownWaterDepth + ",\t桩顶以下冲刷深度(m) :" + clientData.dWashDepth);
                    traceText.AppendLine("\t桩容重(kN/m³):" + clientData.dStakeContent.ToString("F3") + ",\t水比重(kN/m³):" + clientData.dWaterProportion.ToString("F3"));
                    traceText.AppendLine("\t考虑孔底淤泥影响的清底系数:" + clientData.dMudCoefficient.ToString("F3"));

                    traceText.AppendLine("\t            --------- 桩长计算结果数据 ----------        ");
                    traceText.AppendLine("\t钻(挖)孔桩单桩桩底实际作用轴向力 (kN):" + returnPileData.dAxleStrength.ToString("F3"));
                    traceText.AppendLine("\t钻(挖)孔桩单桩轴向受压容许承载力 (kN):" + returnPileData.dBearingCapacity.ToString("F3"));
                    traceText.AppendLine("\t钻(挖)孔桩计算桩长（含冲刷深度）(m) :" + returnPileData.dDepth.ToString("F3") + "(米) ");
                }
                else
                {
                    // Rock-socketed layout. The trial loop below uses the top-level dC1, dC2 and
                    // dStrength; per-layer rock values are only listed in the table.
                    double dForce = clientData.dStakeTop;		//桩顶轴向力

                    double dWeight = clientData.dStakeContent;	    //桩身容重
                    double dWashDepth = clientData.dWashDepth;		//桩顶以下冲刷深度

                    double dTryHeigh = clientData.dStakeLength;		//桩顶以下桩长

                    double dC1 = clientData.dC1;	//端阻利用系数
                    double dC2 = clientData.dC2;	//端阻利用系数
                    double dStrength= clientData.dStrength;	//岩石强度MPa

                    int count = 1;
                    double dTryRockHeigh = 0.0;	//试证桩长
                    double dProperty;
                    while (true)
                    {
                        // The step grows by 0.1 on each pass, so the trial socket length runs 0.1,
                        // 0.3, 0.6, 1.0, 1.5, and so on.
                        dTryRockHeigh = dTryRockHeigh + 0.1 * count;
                        // Socket capacity is end resistance on the base area plus side resistance
                        // on the socket's perimeter times its length, all scaled by rock strength.
                        dProperty = (dC1 * pileArea + dC2 * pilePerimeter * dTryRockHeigh) * dStrength;

                        // Demand is the top load, plus the full self-weight over the scour depth,
                        // plus half the self-weight over the rest of the length. Example: area
                        // 1.131, perimeter 3.770, C1 0.5, C2 0.04, strength 5000, top load 3000,
                        // scour 2, weight 25, length 10. At 0.1 the capacity is 2902.9 against
                        // 3151.25, and at 0.3 it is 3053.7 against 3153.75. At 0.6 it is 3279.9
                        // against 3157.5, so the loop stops there.
                        dForce = clientData.dStakeTop + dWashDepth * dWeight + 0.5 * dWeight * (dTryRockHeigh + dTryHeigh - dWashDepth);

                        if (dProperty > dForce)
                        {	//满足条件  桩长计算结束
                            break;
                        }

                        ++count;
                        // Stops after 2500 passes even if capacity never exceeds demand, leaving
                        // the last trial length in place.
                        if (count > 2500)
                        {
                            break;
                        }
                    }

                    double dTotalDep = dTryRockHeigh + dTryHeigh;	//桩嵌入岩层总深度
                    //------------输出显示部分显示结果
                    traceText.AppendLine("\t        嵌岩桩或支撑桩单桩轴向受压桩长计算               ");
                    traceText.AppendLine("---------------------------- 单位：KN-M -------------------------");
                    traceText.AppendLine("\t             ---------计算原始及处理数据----------");
                    // Diameter and top load use default ToString here, while the derived perimeter
                    // and area use three decimals.
                    traceText.AppendLine("\t设计直径(m) :" + clientData.dDiameter + "\t\t嵌岩周长(m) :" + pilePerimeter.ToString("F3"));
                    traceText.AppendLine("\t桩顶作用力(kN) :" + clientData.dStakeTop + "\t桩底截面积(㎡):" + pileArea.ToString("F3"));
                    traceText.AppendLine("\t岩层数:" + clientData.iRockLayerNum);
                    traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4}", StrToForm("岩 层"), StrToForm("岩层厚度(m)"), StrToForm("端阻发挥系数C1"), StrToForm("端阻发挥系数C2"), StrToForm("抗压强度(MPa)")));

                    // Reads dtRockArray[0] through dtRockArray[iRockLayerNum - 1], the same way
                    // the soil loops read their array.
                    for (int i = 0; i < clientData.iRockLayerNum; ++i)
                    {
                        traceText.AppendLine("\t" + string.Format("{0} {1} {2} {3} {4}", "第" + (1 + i).ToString() + "层", DToStr(clientData.dtRockArray[i].m_dHeigh), DToStr(clientData.dtRockArray[i].m_dC1), DToStr(clientData.dtRockArray[i].m_dC2), DToStr(clientData.dtRockArray[i].m_dFrk)));
                    }

                    traceText.AppendLine("\t岩面以上桩长(m) :" + dTryHeigh + "\t\t桩顶以下冲刷深度(m):" + dWashDepth);
                    traceText.AppendLine("\t桩基容重(kN/m³):" + dWeight.ToString("F3"));
                    traceText.AppendLine("\t天然湿度岩石单轴极限抗压强度(MPa):" + dStrength);
                    traceText.AppendLine("\t与清孔岩石破碎、清孔相关影响系数C1,C2:" + dC1 + ", " + dC2);
                    traceText.AppendLine("\t备注：计算中偏于安全地不考虑水的浮力,若需考虑修改桩容重即可。");

                    traceText.AppendLine("\t             --------- 桩长计算结果数据 ----------        ");
                    traceText.AppendLine("\t柱桩单桩桩底实际作用轴向力 (kN) :" + returnPileData.dAxleStrength.ToString("F3"));
                    traceText.AppendLine("\t柱桩单桩轴向受压容许承载力 (kN) :" + returnPileData.dBearingCapacity.ToString("F3"));
                    traceText.AppendLine("\t计算桩长（含岩面以上桩长）(m) :" + returnPileData.dDepth.ToString("F3") + "(米)");   //计算桩长
                }

                // Stamped with the current local date and time in the current culture's short
                // formats, so identical inputs rendered at different times give different text.
                traceText.AppendLine("\tDate:" + DateTime.Now.ToShortDateString() + "\tTime" + DateTime.Now.ToShortTimeString());
                traceText.AppendLine("----------------------------------------------------------------");
                traceText.AppendLine("\t示例工程公司\t版权所有");

                return traceText.ToString();
            }
            catch (Exception e)
            {
                // Returns the full exception text, including its stack trace, after a fixed
                // heading line.
                return "计算过程出现错误！\n" + e.ToString();
            }
        }


        /// <summary>
        /// Formats to one decimal in the current culture and right-aligns to 10 characters. For
        /// example, 12.345 becomes "      12.3". Longer values are not cut.
        /// </summary>
        public static String DToStr(double doubleParam)
        {
            return doubleParam.ToString("F1").PadLeft(10,' ');
        }

        /// <summary>
        /// Right-aligns to a minimum width of 3. Headers and labels longer than that are returned
        /// unchanged, so header widths differ from the 10-character numeric cells.
        /// </summary>
        public static String StrToForm(string strParam)
        {
            return (strParam.PadLeft(3,' '));
        }
    }
}
