// Stand-in for RDSCOMMLib, the client of the remote compute service, which can't be had here.
// It does the service's pile-length computation (function 1203) in this process.
using System;
using System.Runtime.InteropServices;
using System.Text;
using WELNOBEX.ClientHome.PEGModel;

namespace RDSCOMMLib
{
    public class CCommunicationClass
    {
        private const int FUNCTION_PILE_LENGTH = 1203;
        private const int MESSAGE_SIZE = 512;

        private class ComputeException : Exception
        {
            public readonly int Code;

            public ComputeException(int code, string message) : base(message)
            {
                Code = code;
            }
        }

        /// <summary>
        /// para holds a ClientPileData; on success dst receives a ReturnPileData and err is 0. On failure err
        /// is non-zero and message receives the reason, NUL-ended.
        /// </summary>
        public unsafe void DirectCompute(int function, int cores, ref sbyte para, int paraLength, ref sbyte dst, ref int dstLength, ref int err, ref sbyte message)
        {
            try
            {
                if (function != FUNCTION_PILE_LENGTH)
                {
                    throw new ComputeException(1, "不支持的计算功能号：" + function);
                }
                if (paraLength < Marshal.SizeOf(typeof(PEGClass.ClientPileData)))
                {
                    throw new ComputeException(2, "输入数据长度不足，无法读取桩基参数！");
                }
                int resultSize = Marshal.SizeOf(typeof(PEGClass.ReturnPileData));
                if (dstLength < resultSize)
                {
                    throw new ComputeException(2, "结果缓冲区长度不足！");
                }

                PEGClass.ClientPileData data;
                fixed (sbyte* input = &para)
                {
                    data = (PEGClass.ClientPileData)Marshal.PtrToStructure((IntPtr)input, typeof(PEGClass.ClientPileData));
                }
                PEGClass.ReturnPileData result = data.iStakeType == 0 || data.iStakeType == 1 ? SoilPile(data) : RockPile(data);
                fixed (sbyte* output = &dst)
                {
                    Marshal.StructureToPtr(result, (IntPtr)output, false);
                }
                dstLength = resultSize;
                err = 0;
            }
            catch (ComputeException e)
            {
                err = e.Code;
                WriteMessage(e.Message, ref message);
            }
            catch (Exception e)
            {
                err = 9;
                WriteMessage("计算失败：" + e.Message, ref message);
            }
        }

        private static unsafe void WriteMessage(string text, ref sbyte message)
        {
            byte[] bytes = Encoding.Default.GetBytes(text);
            int length = Math.Min(bytes.Length, MESSAGE_SIZE - 1);
            fixed (sbyte* buffer = &message)
            {
                Marshal.Copy(bytes, 0, (IntPtr)buffer, length);
                buffer[length] = 0;
            }
        }

        /// <summary>
        /// Driven (type 0) and bored (type 1) piles: the embedded depth grows by 0.1 m below the scour line
        /// until the allowed capacity Ra carries the axial force N at the tip.
        /// </summary>
        private static PEGClass.ReturnPileData SoilPile(PEGClass.ClientPileData data)
        {
            bool driven = data.iStakeType == 0;
            double gamma = data.dStakeContent;
            double area = Math.PI * data.dDiameter * data.dDiameter / 4;
            double perimeter = Math.PI * (driven ? data.dDiameter : data.dDiameter + data.dDiameterAdd);
            double bottom = 0;
            for (int i = 0; i < data.iSoilLayerNum; i++)
            {
                bottom += data.dtSoilArray[i].m_dHeigh;
            }

            for (int step = 1; step * 0.1 <= bottom + 1e-9; step++)
            {
                double h = step * 0.1;
                double force = data.dStakeTop + data.dWashDepth * gamma + 0.5 * gamma * h;
                double side = 0;
                double layerTop = 0;
                PEGClass.CInPileSoil tip = data.dtSoilArray[0];
                for (int i = 0; i < data.iSoilLayerNum && layerTop < h; i++)
                {
                    tip = data.dtSoilArray[i];
                    double length = Math.Min(tip.m_dHeigh, h - layerTop);
                    side += (driven ? tip.m_dAi : tip.m_dDevol) * tip.m_dFriction * length;
                    layerTop += tip.m_dHeigh;
                }

                double capacity;
                if (driven)
                {
                    capacity = 0.5 * (perimeter * side + tip.m_dAr * area * tip.m_dCarry);
                }
                else
                {
                    double lambda = tip.m_bDank != 0 ? 0.70 : 0.65;
                    double depthTerm = tip.m_dAmend * tip.m_dWeight * Math.Max(0, Math.Min(h, 40) - 3);
                    capacity = 0.5 * perimeter * side + area * data.dMudCoefficient * lambda * (tip.m_dCarry + depthTerm);
                }
                if (capacity >= force)
                {
                    return new PEGClass.ReturnPileData { dAxleStrength = force, dBearingCapacity = capacity, dDepth = data.dWashDepth + h };
                }
            }
            throw new ComputeException(3, "土层总厚度不足，桩的承载力不能满足桩顶作用力！");
        }

        /// <summary>
        /// Socketed piles: the trial socket depth grows by 0.1, 0.2, 0.3 m ... until the rock's capacity exceeds
        /// the axial force, at most 2500 passes.
        /// </summary>
        private static PEGClass.ReturnPileData RockPile(PEGClass.ClientPileData data)
        {
            double gamma = data.dStakeContent;
            double area = Math.PI / 4 * data.dDiameter * data.dDiameter;
            double perimeter = Math.PI * data.dDiameter;
            double rockDepth = 0;
            for (int count = 1; count <= 2500; count++)
            {
                rockDepth += 0.1 * count;
                double capacity = (data.dC1 * area + data.dC2 * perimeter * rockDepth) * data.dStrength;
                double force = data.dStakeTop + data.dWashDepth * gamma + 0.5 * gamma * (rockDepth + data.dStakeLength - data.dWashDepth);
                if (capacity > force)
                {
                    return new PEGClass.ReturnPileData { dAxleStrength = force, dBearingCapacity = capacity, dDepth = rockDepth + data.dStakeLength };
                }
            }
            throw new ComputeException(4, "嵌岩深度试算超过2500次，岩层承载力不能满足桩顶作用力！");
        }
    }
}
