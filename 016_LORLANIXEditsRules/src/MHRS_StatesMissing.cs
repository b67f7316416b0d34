using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // MHRS state groups and states that MHRS_StatesFactory creates but that exist nowhere, written after
    // their siblings' pattern (MHRS_BB1_States / MHRS_Rules.cs): one state per group, each calling the
    // MHRS_StateMethodsBase rule of its name for the record's fiscal year.

    public class MHRS_F1b_States : cStates
    {
        public MHRS_F1b_States(IModule module)
        {
            Include(new MHRS_F1b(module, false));
        }
    }

    public class MHRS_F2_States : cStates
    {
        public MHRS_F2_States(IModule module)
        {
            Include(new MHRS_F2(module, false));
        }
    }

    public class MHRS_F3a_States : cStates
    {
        public MHRS_F3a_States(IModule module)
        {
            Include(new MHRS_F3a(module, false));
        }
    }

    public class MHRS_F3b_States : cStates
    {
        public MHRS_F3b_States(IModule module)
        {
            Include(new MHRS_F3b(module, false));
        }
    }

    public class MHRS_F3c_States : cStates
    {
        public MHRS_F3c_States(IModule module)
        {
            Include(new MHRS_F3c(module, false));
        }
    }

    public class MHRS_F3d_States : cStates
    {
        public MHRS_F3d_States(IModule module)
        {
            Include(new MHRS_F3d(module, false));
        }
    }

    public class MHRS_F3e_States : cStates
    {
        public MHRS_F3e_States(IModule module)
        {
            Include(new MHRS_F3e(module, false));
        }
    }

    public class MHRS_F3f_States : cStates
    {
        public MHRS_F3f_States(IModule module)
        {
            Include(new MHRS_F3f(module, false));
        }
    }

    public class MHRS_F4_States : cStates
    {
        public MHRS_F4_States(IModule module)
        {
            Include(new MHRS_F4(module, false));
        }
    }

    public class MHRS_G1a_States : cStates
    {
        public MHRS_G1a_States(IModule module)
        {
            Include(new MHRS_G1a(module, false));
        }
    }

    public class MHRS_G1b_States : cStates
    {
        public MHRS_G1b_States(IModule module)
        {
            Include(new MHRS_G1b(module, false));
        }
    }

    public class MHRS_G1c_States : cStates
    {
        public MHRS_G1c_States(IModule module)
        {
            Include(new MHRS_G1c(module, false));
        }
    }

    public class MHRS_G1d_States : cStates
    {
        public MHRS_G1d_States(IModule module)
        {
            Include(new MHRS_G1d(module, false));
        }
    }

    public class MHRS_G1e_States : cStates
    {
        public MHRS_G1e_States(IModule module)
        {
            Include(new MHRS_G1e(module, false));
        }
    }

    public class MHRS_G2a_States : cStates
    {
        public MHRS_G2a_States(IModule module)
        {
            Include(new MHRS_G2a(module, false));
        }
    }

    public class MHRS_G2b_States : cStates
    {
        public MHRS_G2b_States(IModule module)
        {
            Include(new MHRS_G2b(module, false));
        }
    }

    public class MHRS_G2c_States : cStates
    {
        public MHRS_G2c_States(IModule module)
        {
            Include(new MHRS_G2c(module, false));
        }
    }

    public class MHRS_G2d_States : cStates
    {
        public MHRS_G2d_States(IModule module)
        {
            Include(new MHRS_G2d(module, false));
        }
    }

    public class MHRS_G2e_States : cStates
    {
        public MHRS_G2e_States(IModule module)
        {
            Include(new MHRS_G2e(module, false));
        }
    }

    public class MHRS_G3_States : cStates
    {
        public MHRS_G3_States(IModule module)
        {
            Include(new MHRS_G3(module, false));
        }
    }

    public class MHRS_G4_States : cStates
    {
        public MHRS_G4_States(IModule module)
        {
            Include(new MHRS_G4(module, false));
        }
    }

    public class MHRS_H1_States : cStates
    {
        public MHRS_H1_States(IModule module)
        {
            Include(new MHRS_H1(module, false));
        }
    }

    public class MHRS_H2_States : cStates
    {
        public MHRS_H2_States(IModule module)
        {
            Include(new MHRS_H2(module, false));
        }
    }

    public class MHRS_H3_States : cStates
    {
        public MHRS_H3_States(IModule module)
        {
            Include(new MHRS_H3(module, false));
        }
    }

    public class MHRS_I1a_States : cStates
    {
        public MHRS_I1a_States(IModule module)
        {
            Include(new MHRS_I1a(module, false));
        }
    }

    public class MHRS_I1b_States : cStates
    {
        public MHRS_I1b_States(IModule module)
        {
            Include(new MHRS_I1b(module, false));
        }
    }

    public class MHRS_I1c_States : cStates
    {
        public MHRS_I1c_States(IModule module)
        {
            Include(new MHRS_I1c(module, false));
        }
    }

    public class MHRS_I1d_States : cStates
    {
        public MHRS_I1d_States(IModule module)
        {
            Include(new MHRS_I1d(module, false));
        }
    }

    public class MHRS_I1e_States : cStates
    {
        public MHRS_I1e_States(IModule module)
        {
            Include(new MHRS_I1e(module, false));
        }
    }

    public class MHRS_I1f_States : cStates
    {
        public MHRS_I1f_States(IModule module)
        {
            Include(new MHRS_I1f(module, false));
        }
    }

    public class MHRS_I1g_States : cStates
    {
        public MHRS_I1g_States(IModule module)
        {
            Include(new MHRS_I1g(module, false));
        }
    }

    public class MHRS_I1h_States : cStates
    {
        public MHRS_I1h_States(IModule module)
        {
            Include(new MHRS_I1h(module, false));
        }
    }

    public class MHRS_I1i_States : cStates
    {
        public MHRS_I1i_States(IModule module)
        {
            Include(new MHRS_I1i(module, false));
        }
    }

    public class MHRS_I1j_States : cStates
    {
        public MHRS_I1j_States(IModule module)
        {
            Include(new MHRS_I1j(module, false));
        }
    }

    public class MHRS_I1k_States : cStates
    {
        public MHRS_I1k_States(IModule module)
        {
            Include(new MHRS_I1k(module, false));
        }
    }

    public class MHRS_I1l_States : cStates
    {
        public MHRS_I1l_States(IModule module)
        {
            Include(new MHRS_I1l(module, false));
        }
    }

    public class MHRS_I1m_States : cStates
    {
        public MHRS_I1m_States(IModule module)
        {
            Include(new MHRS_I1m(module, false));
        }
    }

    public class MHRS_I1n_States : cStates
    {
        public MHRS_I1n_States(IModule module)
        {
            Include(new MHRS_I1n(module, false));
        }
    }

    public class MHRS_I1o_States : cStates
    {
        public MHRS_I1o_States(IModule module)
        {
            Include(new MHRS_I1o(module, false));
        }
    }

    public class MHRS_I1p_States : cStates
    {
        public MHRS_I1p_States(IModule module)
        {
            Include(new MHRS_I1p(module, false));
        }
    }

    public class MHRS_I1q_States : cStates
    {
        public MHRS_I1q_States(IModule module)
        {
            Include(new MHRS_I1q(module, false));
        }
    }

    public class MHRS_I2a_States : cStates
    {
        public MHRS_I2a_States(IModule module)
        {
            Include(new MHRS_I2a(module, false));
        }
    }

    public class MHRS_I2b_States : cStates
    {
        public MHRS_I2b_States(IModule module)
        {
            Include(new MHRS_I2b(module, false));
        }
    }

    public class MHRS_I2c_States : cStates
    {
        public MHRS_I2c_States(IModule module)
        {
            Include(new MHRS_I2c(module, false));
        }
    }

    public class MHRS_I2d_States : cStates
    {
        public MHRS_I2d_States(IModule module)
        {
            Include(new MHRS_I2d(module, false));
        }
    }

    public class MHRS_I2e_States : cStates
    {
        public MHRS_I2e_States(IModule module)
        {
            Include(new MHRS_I2e(module, false));
        }
    }

    public class MHRS_I2f_States : cStates
    {
        public MHRS_I2f_States(IModule module)
        {
            Include(new MHRS_I2f(module, false));
        }
    }

    public class MHRS_I2g_States : cStates
    {
        public MHRS_I2g_States(IModule module)
        {
            Include(new MHRS_I2g(module, false));
        }
    }

    public class MHRS_I3_States : cStates
    {
        public MHRS_I3_States(IModule module)
        {
            Include(new MHRS_I3(module, false));
        }
    }

    public class MHRS_I4_States : cStates
    {
        public MHRS_I4_States(IModule module)
        {
            Include(new MHRS_I4(module, false));
        }
    }

    public class MHRS_I5_States : cStates
    {
        public MHRS_I5_States(IModule module)
        {
            Include(new MHRS_I5(module, false));
        }
    }

    public class MHRS_I6aa_States : cStates
    {
        public MHRS_I6aa_States(IModule module)
        {
            Include(new MHRS_I6aa(module, false));
        }
    }

    public class MHRS_I6ab_States : cStates
    {
        public MHRS_I6ab_States(IModule module)
        {
            Include(new MHRS_I6ab(module, false));
        }
    }

    public class MHRS_I6b_States : cStates
    {
        public MHRS_I6b_States(IModule module)
        {
            Include(new MHRS_I6b(module, false));
        }
    }

    public class MHRS_I7a_States : cStates
    {
        public MHRS_I7a_States(IModule module)
        {
            Include(new MHRS_I7a(module, false));
        }
    }

    public class MHRS_I7b_States : cStates
    {
        public MHRS_I7b_States(IModule module)
        {
            Include(new MHRS_I7b(module, false));
        }
    }

    public class MHRS_I8a_States : cStates
    {
        public MHRS_I8a_States(IModule module)
        {
            Include(new MHRS_I8a(module, false));
        }
    }

    public class MHRS_I8b_States : cStates
    {
        public MHRS_I8b_States(IModule module)
        {
            Include(new MHRS_I8b(module, false));
        }
    }

    public class MHRS_I9_States : cStates
    {
        public MHRS_I9_States(IModule module)
        {
            Include(new MHRS_I9(module, false));
        }
    }

    public class MHRS_I10_States : cStates
    {
        public MHRS_I10_States(IModule module)
        {
            Include(new MHRS_I10(module, false));
        }
    }

    public class MHRS_I11a_States : cStates
    {
        public MHRS_I11a_States(IModule module)
        {
            Include(new MHRS_I11a(module, false));
        }
    }

    public class MHRS_I11b_States : cStates
    {
        public MHRS_I11b_States(IModule module)
        {
            Include(new MHRS_I11b(module, false));
        }
    }

    public class MHRS_I11c_States : cStates
    {
        public MHRS_I11c_States(IModule module)
        {
            Include(new MHRS_I11c(module, false));
        }
    }

    public class MHRS_I11d_States : cStates
    {
        public MHRS_I11d_States(IModule module)
        {
            Include(new MHRS_I11d(module, false));
        }
    }

    public class MHRS_I11e_States : cStates
    {
        public MHRS_I11e_States(IModule module)
        {
            Include(new MHRS_I11e(module, false));
        }
    }

    public class MHRS_I11f_States : cStates
    {
        public MHRS_I11f_States(IModule module)
        {
            Include(new MHRS_I11f(module, false));
        }
    }

    public class MHRS_I11g_States : cStates
    {
        public MHRS_I11g_States(IModule module)
        {
            Include(new MHRS_I11g(module, false));
        }
    }

    public class MHRS_I11_States : cStates
    {
        public MHRS_I11_States(IModule module)
        {
            Include(new MHRS_I11(module, false));
        }
    }

    public class MHRS_J1a_States : cStates
    {
        public MHRS_J1a_States(IModule module)
        {
            Include(new MHRS_J1a(module, false));
        }
    }

    public class MHRS_J1b_States : cStates
    {
        public MHRS_J1b_States(IModule module)
        {
            Include(new MHRS_J1b(module, false));
        }
    }

    public class MHRS_J1c_States : cStates
    {
        public MHRS_J1c_States(IModule module)
        {
            Include(new MHRS_J1c(module, false));
        }
    }

    public class MHRS_J1d_States : cStates
    {
        public MHRS_J1d_States(IModule module)
        {
            Include(new MHRS_J1d(module, false));
        }
    }

    public class MHRS_J1e_States : cStates
    {
        public MHRS_J1e_States(IModule module)
        {
            Include(new MHRS_J1e(module, false));
        }
    }

    public class MHRS_J1f_States : cStates
    {
        public MHRS_J1f_States(IModule module)
        {
            Include(new MHRS_J1f(module, false));
        }
    }

    public class MHRS_J1g_States : cStates
    {
        public MHRS_J1g_States(IModule module)
        {
            Include(new MHRS_J1g(module, false));
        }
    }

    public class MHRS_J1h_States : cStates
    {
        public MHRS_J1h_States(IModule module)
        {
            Include(new MHRS_J1h(module, false));
        }
    }

    public class MHRS_J1i_States : cStates
    {
        public MHRS_J1i_States(IModule module)
        {
            Include(new MHRS_J1i(module, false));
        }
    }

    public class MHRS_J1j_States : cStates
    {
        public MHRS_J1j_States(IModule module)
        {
            Include(new MHRS_J1j(module, false));
        }
    }

    public class MHRS_J1k_States : cStates
    {
        public MHRS_J1k_States(IModule module)
        {
            Include(new MHRS_J1k(module, false));
        }
    }

    public class MHRS_J1l_States : cStates
    {
        public MHRS_J1l_States(IModule module)
        {
            Include(new MHRS_J1l(module, false));
        }
    }

    public class MHRS_J1m_States : cStates
    {
        public MHRS_J1m_States(IModule module)
        {
            Include(new MHRS_J1m(module, false));
        }
    }

    public class MHRS_J1n_States : cStates
    {
        public MHRS_J1n_States(IModule module)
        {
            Include(new MHRS_J1n(module, false));
        }
    }

    public class MHRS_J1o_States : cStates
    {
        public MHRS_J1o_States(IModule module)
        {
            Include(new MHRS_J1o(module, false));
        }
    }

    public class MHRS_J1p_States : cStates
    {
        public MHRS_J1p_States(IModule module)
        {
            Include(new MHRS_J1p(module, false));
        }
    }

    public class MHRS_J2_States : cStates
    {
        public MHRS_J2_States(IModule module)
        {
            Include(new MHRS_J2(module, false));
        }
    }

    public class MHRS_J3a_States : cStates
    {
        public MHRS_J3a_States(IModule module)
        {
            Include(new MHRS_J3a(module, false));
        }
    }

    public class MHRS_J3b_States : cStates
    {
        public MHRS_J3b_States(IModule module)
        {
            Include(new MHRS_J3b(module, false));
        }
    }

    public class MHRS_K1_States : cStates
    {
        public MHRS_K1_States(IModule module)
        {
            Include(new MHRS_K1(module, false));
        }
    }

    public class MHRS_K2_States : cStates
    {
        public MHRS_K2_States(IModule module)
        {
            Include(new MHRS_K2(module, false));
        }
    }

    public class MHRS_K3_States : cStates
    {
        public MHRS_K3_States(IModule module)
        {
            Include(new MHRS_K3(module, false));
        }
    }

    public class MHRS_K4_States : cStates
    {
        public MHRS_K4_States(IModule module)
        {
            Include(new MHRS_K4(module, false));
        }
    }

    public class MHRS_K5_States : cStates
    {
        public MHRS_K5_States(IModule module)
        {
            Include(new MHRS_K5(module, false));
        }
    }

    public class MHRS_K6_States : cStates
    {
        public MHRS_K6_States(IModule module)
        {
            Include(new MHRS_K6(module, false));
        }
    }

    public class MHRS_L1a_States : cStates
    {
        public MHRS_L1a_States(IModule module)
        {
            Include(new MHRS_L1a(module, false));
        }
    }

    public class MHRS_L1b_States : cStates
    {
        public MHRS_L1b_States(IModule module)
        {
            Include(new MHRS_L1b(module, false));
        }
    }

    public class MHRS_L1c_States : cStates
    {
        public MHRS_L1c_States(IModule module)
        {
            Include(new MHRS_L1c(module, false));
        }
    }

    public class MHRS_L1d_States : cStates
    {
        public MHRS_L1d_States(IModule module)
        {
            Include(new MHRS_L1d(module, false));
        }
    }

    public class MHRS_L1e_States : cStates
    {
        public MHRS_L1e_States(IModule module)
        {
            Include(new MHRS_L1e(module, false));
        }
    }

    public class MHRS_L1f_States : cStates
    {
        public MHRS_L1f_States(IModule module)
        {
            Include(new MHRS_L1f(module, false));
        }
    }

    public class MHRS_L1g_States : cStates
    {
        public MHRS_L1g_States(IModule module)
        {
            Include(new MHRS_L1g(module, false));
        }
    }

    public class MHRS_L1h_States : cStates
    {
        public MHRS_L1h_States(IModule module)
        {
            Include(new MHRS_L1h(module, false));
        }
    }

    public class MHRS_L2a_States : cStates
    {
        public MHRS_L2a_States(IModule module)
        {
            Include(new MHRS_L2a(module, false));
        }
    }

    public class MHRS_L2b_States : cStates
    {
        public MHRS_L2b_States(IModule module)
        {
            Include(new MHRS_L2b(module, false));
        }
    }

    public class MHRS_L2c_States : cStates
    {
        public MHRS_L2c_States(IModule module)
        {
            Include(new MHRS_L2c(module, false));
        }
    }

    public class MHRS_L2d_States : cStates
    {
        public MHRS_L2d_States(IModule module)
        {
            Include(new MHRS_L2d(module, false));
        }
    }

    public class MHRS_L3a_States : cStates
    {
        public MHRS_L3a_States(IModule module)
        {
            Include(new MHRS_L3a(module, false));
        }
    }

    public class MHRS_L3b_States : cStates
    {
        public MHRS_L3b_States(IModule module)
        {
            Include(new MHRS_L3b(module, false));
        }
    }

    public class MHRS_L3c_States : cStates
    {
        public MHRS_L3c_States(IModule module)
        {
            Include(new MHRS_L3c(module, false));
        }
    }

    public class MHRS_L3d_States : cStates
    {
        public MHRS_L3d_States(IModule module)
        {
            Include(new MHRS_L3d(module, false));
        }
    }

    public class MHRS_L4a_States : cStates
    {
        public MHRS_L4a_States(IModule module)
        {
            Include(new MHRS_L4a(module, false));
        }
    }

    public class MHRS_L4b_States : cStates
    {
        public MHRS_L4b_States(IModule module)
        {
            Include(new MHRS_L4b(module, false));
        }
    }

    public class MHRS_L4c_States : cStates
    {
        public MHRS_L4c_States(IModule module)
        {
            Include(new MHRS_L4c(module, false));
        }
    }

    public class MHRS_L4d_States : cStates
    {
        public MHRS_L4d_States(IModule module)
        {
            Include(new MHRS_L4d(module, false));
        }
    }

    public class MHRS_L4e_States : cStates
    {
        public MHRS_L4e_States(IModule module)
        {
            Include(new MHRS_L4e(module, false));
        }
    }

    public class MHRS_L4f_States : cStates
    {
        public MHRS_L4f_States(IModule module)
        {
            Include(new MHRS_L4f(module, false));
        }
    }

    public class MHRS_L4g_States : cStates
    {
        public MHRS_L4g_States(IModule module)
        {
            Include(new MHRS_L4g(module, false));
        }
    }

    public class MHRS_L4h_States : cStates
    {
        public MHRS_L4h_States(IModule module)
        {
            Include(new MHRS_L4h(module, false));
        }
    }

    public class MHRS_L4i_States : cStates
    {
        public MHRS_L4i_States(IModule module)
        {
            Include(new MHRS_L4i(module, false));
        }
    }

    public class MHRS_L4j_States : cStates
    {
        public MHRS_L4j_States(IModule module)
        {
            Include(new MHRS_L4j(module, false));
        }
    }

    public class MHRS_L4k_States : cStates
    {
        public MHRS_L4k_States(IModule module)
        {
            Include(new MHRS_L4k(module, false));
        }
    }

    public class MHRS_L4l_States : cStates
    {
        public MHRS_L4l_States(IModule module)
        {
            Include(new MHRS_L4l(module, false));
        }
    }

    public class MHRS_L5_States : cStates
    {
        public MHRS_L5_States(IModule module)
        {
            Include(new MHRS_L5(module, false));
        }
    }

    public class MHRS_L6_States : cStates
    {
        public MHRS_L6_States(IModule module)
        {
            Include(new MHRS_L6(module, false));
        }
    }

    public class MHRS_X6_States : cStates
    {
        public MHRS_X6_States(IModule module)
        {
            Include(new MHRS_X6(module, false));
        }
    }

    public class MHRS_M1a_States : cStates
    {
        public MHRS_M1a_States(IModule module)
        {
            Include(new MHRS_M1a(module, false));
        }
    }

    public class MHRS_M1b_States : cStates
    {
        public MHRS_M1b_States(IModule module)
        {
            Include(new MHRS_M1b(module, false));
        }
    }

    public class MHRS_M1c_States : cStates
    {
        public MHRS_M1c_States(IModule module)
        {
            Include(new MHRS_M1c(module, false));
        }
    }

    public class MHRS_M1d_States : cStates
    {
        public MHRS_M1d_States(IModule module)
        {
            Include(new MHRS_M1d(module, false));
        }
    }

    public class MHRS_M1e_States : cStates
    {
        public MHRS_M1e_States(IModule module)
        {
            Include(new MHRS_M1e(module, false));
        }
    }

    public class MHRS_M1f_States : cStates
    {
        public MHRS_M1f_States(IModule module)
        {
            Include(new MHRS_M1f(module, false));
        }
    }

    public class MHRS_M2a_States : cStates
    {
        public MHRS_M2a_States(IModule module)
        {
            Include(new MHRS_M2a(module, false));
        }
    }

    public class MHRS_M2b_States : cStates
    {
        public MHRS_M2b_States(IModule module)
        {
            Include(new MHRS_M2b(module, false));
        }
    }

    public class MHRS_M2c_States : cStates
    {
        public MHRS_M2c_States(IModule module)
        {
            Include(new MHRS_M2c(module, false));
        }
    }

    public class MHRS_M2d_States : cStates
    {
        public MHRS_M2d_States(IModule module)
        {
            Include(new MHRS_M2d(module, false));
        }
    }

    public class MHRS_M3_States : cStates
    {
        public MHRS_M3_States(IModule module)
        {
            Include(new MHRS_M3(module, false));
        }
    }

    public class MHRS_M4a_States : cStates
    {
        public MHRS_M4a_States(IModule module)
        {
            Include(new MHRS_M4a(module, false));
        }
    }

    public class MHRS_M4b_States : cStates
    {
        public MHRS_M4b_States(IModule module)
        {
            Include(new MHRS_M4b(module, false));
        }
    }

    public class MHRS_N1a_States : cStates
    {
        public MHRS_N1a_States(IModule module)
        {
            Include(new MHRS_N1a(module, false));
        }
    }

    public class MHRS_N1b_States : cStates
    {
        public MHRS_N1b_States(IModule module)
        {
            Include(new MHRS_N1b(module, false));
        }
    }

    public class MHRS_N2a_States : cStates
    {
        public MHRS_N2a_States(IModule module)
        {
            Include(new MHRS_N2a(module, false));
        }
    }

    public class MHRS_N2b_States : cStates
    {
        public MHRS_N2b_States(IModule module)
        {
            Include(new MHRS_N2b(module, false));
        }
    }

    public class MHRS_N2c_States : cStates
    {
        public MHRS_N2c_States(IModule module)
        {
            Include(new MHRS_N2c(module, false));
        }
    }

    public class MHRS_N2d_States : cStates
    {
        public MHRS_N2d_States(IModule module)
        {
            Include(new MHRS_N2d(module, false));
        }
    }

    public class MHRS_N3a_States : cStates
    {
        public MHRS_N3a_States(IModule module)
        {
            Include(new MHRS_N3a(module, false));
        }
    }

    public class MHRS_N3b_States : cStates
    {
        public MHRS_N3b_States(IModule module)
        {
            Include(new MHRS_N3b(module, false));
        }
    }

    public class MHRS_N3c_States : cStates
    {
        public MHRS_N3c_States(IModule module)
        {
            Include(new MHRS_N3c(module, false));
        }
    }

    public class MHRS_N4_States : cStates
    {
        public MHRS_N4_States(IModule module)
        {
            Include(new MHRS_N4(module, false));
        }
    }

    public class MHRS_O1_States : cStates
    {
        public MHRS_O1_States(IModule module)
        {
            Include(new MHRS_O1(module, false));
        }
    }

    public class MHRS_O2a_States : cStates
    {
        public MHRS_O2a_States(IModule module)
        {
            Include(new MHRS_O2a(module, false));
        }
    }

    public class MHRS_O2b_States : cStates
    {
        public MHRS_O2b_States(IModule module)
        {
            Include(new MHRS_O2b(module, false));
        }
    }

    public class MHRS_O2c_States : cStates
    {
        public MHRS_O2c_States(IModule module)
        {
            Include(new MHRS_O2c(module, false));
        }
    }

    public class MHRS_O2d_States : cStates
    {
        public MHRS_O2d_States(IModule module)
        {
            Include(new MHRS_O2d(module, false));
        }
    }

    public class MHRS_O2e_States : cStates
    {
        public MHRS_O2e_States(IModule module)
        {
            Include(new MHRS_O2e(module, false));
        }
    }

    public class MHRS_O2f_States : cStates
    {
        public MHRS_O2f_States(IModule module)
        {
            Include(new MHRS_O2f(module, false));
        }
    }

    public class MHRS_O2g_States : cStates
    {
        public MHRS_O2g_States(IModule module)
        {
            Include(new MHRS_O2g(module, false));
        }
    }

    public class MHRS_O3_States : cStates
    {
        public MHRS_O3_States(IModule module)
        {
            Include(new MHRS_O3(module, false));
        }
    }

    public class MHRS_O4a_States : cStates
    {
        public MHRS_O4a_States(IModule module)
        {
            Include(new MHRS_O4a(module, false));
        }
    }

    public class MHRS_O4b_States : cStates
    {
        public MHRS_O4b_States(IModule module)
        {
            Include(new MHRS_O4b(module, false));
        }
    }

    public class MHRS_O4c_States : cStates
    {
        public MHRS_O4c_States(IModule module)
        {
            Include(new MHRS_O4c(module, false));
        }
    }

    public class MHRS_O4d_States : cStates
    {
        public MHRS_O4d_States(IModule module)
        {
            Include(new MHRS_O4d(module, false));
        }
    }

    public class MHRS_O5_States : cStates
    {
        public MHRS_O5_States(IModule module)
        {
            Include(new MHRS_O5(module, false));
        }
    }

    public class MHRS_O6a_States : cStates
    {
        public MHRS_O6a_States(IModule module)
        {
            Include(new MHRS_O6a(module, false));
        }
    }

    public class MHRS_O6b_States : cStates
    {
        public MHRS_O6b_States(IModule module)
        {
            Include(new MHRS_O6b(module, false));
        }
    }

    public class MHRS_O6c_States : cStates
    {
        public MHRS_O6c_States(IModule module)
        {
            Include(new MHRS_O6c(module, false));
        }
    }

    public class MHRS_P1a_States : cStates
    {
        public MHRS_P1a_States(IModule module)
        {
            Include(new MHRS_P1a(module, false));
        }
    }

    public class MHRS_P1b_States : cStates
    {
        public MHRS_P1b_States(IModule module)
        {
            Include(new MHRS_P1b(module, false));
        }
    }

    public class MHRS_P1c_States : cStates
    {
        public MHRS_P1c_States(IModule module)
        {
            Include(new MHRS_P1c(module, false));
        }
    }

    public class MHRS_P1d_States : cStates
    {
        public MHRS_P1d_States(IModule module)
        {
            Include(new MHRS_P1d(module, false));
        }
    }

    public class MHRS_P2a_States : cStates
    {
        public MHRS_P2a_States(IModule module)
        {
            Include(new MHRS_P2a(module, false));
        }
    }

    public class MHRS_P2b_States : cStates
    {
        public MHRS_P2b_States(IModule module)
        {
            Include(new MHRS_P2b(module, false));
        }
    }

    public class MHRS_P3_States : cStates
    {
        public MHRS_P3_States(IModule module)
        {
            Include(new MHRS_P3(module, false));
        }
    }

    public class MHRS_P4_States : cStates
    {
        public MHRS_P4_States(IModule module)
        {
            Include(new MHRS_P4(module, false));
        }
    }

    public class MHRS_P5_States : cStates
    {
        public MHRS_P5_States(IModule module)
        {
            Include(new MHRS_P5(module, false));
        }
    }

    public class MHRS_X140_States : cStates
    {
        public MHRS_X140_States(IModule module)
        {
            Include(new MHRS_X140(module, false));
        }
    }

    public class MHRS_Q1a_v_States : cStates
    {
        public MHRS_Q1a_v_States(IModule module)
        {
            Include(new MHRS_Q1v(module, false));
        }
    }

    public class MHRS_Q2_States : cStates
    {
        public MHRS_Q2_States(IModule module)
        {
            Include(new MHRS_Q2(module, false));
        }
    }

    public class MHRS_Q3_States : cStates
    {
        public MHRS_Q3_States(IModule module)
        {
            Include(new MHRS_Q3(module, false));
        }
    }

    public class MHRS_Q4_GafScore_States : cStates
    {
        public MHRS_Q4_GafScore_States(IModule module)
        {
            Include(new MHRS_Q4_GafScore(module, false));
        }
    }

    public class MHRS_Q4_Current_Patient_Type_States : cStates
    {
        public MHRS_Q4_Current_Patient_Type_States(IModule module)
        {
            Include(new MHRS_Q4_Current_Patient_Type(module, false));
        }
    }

    public class MHRS_Q5_Legacy_States : cStates
    {
        public MHRS_Q5_Legacy_States(IModule module)
        {
            Include(new MHRS_Q5_Legacy(module, false));
        }
    }

    public class MHRS_R1_States : cStates
    {
        public MHRS_R1_States(IModule module)
        {
            Include(new MHRS_R1(module, false));
        }
    }

    public class MHRS_X70_States : cStates
    {
        public MHRS_X70_States(IModule module)
        {
            Include(new MHRS_X70(module, false));
        }
    }

    public class MHRS_R2b_States : cStates
    {
        public MHRS_R2b_States(IModule module)
        {
            Include(new MHRS_R2b(module, false));
        }
    }

    public class MHRS_R2c_States : cStates
    {
        public MHRS_R2c_States(IModule module)
        {
            Include(new MHRS_R2c(module, false));
        }
    }

    public class MHRS_R2d_States : cStates
    {
        public MHRS_R2d_States(IModule module)
        {
            Include(new MHRS_R2d(module, false));
        }
    }

    public class MHRS_R2e_States : cStates
    {
        public MHRS_R2e_States(IModule module)
        {
            Include(new MHRS_R2e(module, false));
        }
    }

    public class MHRS_R2f_States : cStates
    {
        public MHRS_R2f_States(IModule module)
        {
            Include(new MHRS_R2f(module, false));
        }
    }

    public class MHRS_X8A_States : cStates
    {
        public MHRS_X8A_States(IModule module)
        {
            Include(new MHRS_X8A(module, false));
        }
    }

    public class MHRS_K4 : cState
    {
        public MHRS_K4(IModule module, bool externalOccurrence = false) : base(module, "FK301604", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_K4_IntentionalMisuseMeds());
        }
    }

    public class MHRS_K5 : cState
    {
        public MHRS_K5(IModule module, bool externalOccurrence = false) : base(module, "FK301605", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_K5_AcuteControlMedications(Module));
        }
    }

    public class MHRS_K6 : cState
    {
        public MHRS_K6(IModule module, bool externalOccurrence = false) : base(module, "FK301606", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_K6_AllergyToDrugs(Module));
        }
    }

    public class MHRS_L1a : cState
    {
        public MHRS_L1a(IModule module, bool externalOccurrence = false) : base(module, "FK301701", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1a_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1b : cState
    {
        public MHRS_L1b(IModule module, bool externalOccurrence = false) : base(module, "FK301702", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1b_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1c : cState
    {
        public MHRS_L1c(IModule module, bool externalOccurrence = false) : base(module, "FK301703", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1c_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1d : cState
    {
        public MHRS_L1d(IModule module, bool externalOccurrence = false) : base(module, "FK301704", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1d_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1e : cState
    {
        public MHRS_L1e(IModule module, bool externalOccurrence = false) : base(module, "FK301705", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1e_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1f : cState
    {
        public MHRS_L1f(IModule module, bool externalOccurrence = false) : base(module, "FK301706", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1f_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1g : cState
    {
        public MHRS_L1g(IModule module, bool externalOccurrence = false) : base(module, "FK301707", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1g_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L1h : cState
    {
        public MHRS_L1h(IModule module, bool externalOccurrence = false) : base(module, "FK301708", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L1h_ServiceUtilizationFormalCare(Module));
        }
    }

    public class MHRS_L2a : cState
    {
        public MHRS_L2a(IModule module, bool externalOccurrence = false) : base(module, "FK301709", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L2a_NursingInterventions(Module));
        }
    }

    public class MHRS_L2b : cState
    {
        public MHRS_L2b(IModule module, bool externalOccurrence = false) : base(module, "FK301710", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L2b_NursingInterventions(Module));
        }
    }

    public class MHRS_L2c : cState
    {
        public MHRS_L2c(IModule module, bool externalOccurrence = false) : base(module, "FK301711", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L2c_NursingInterventions(Module));
        }
    }

    public class MHRS_L2d : cState
    {
        public MHRS_L2d(IModule module, bool externalOccurrence = false) : base(module, "FK301712", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L2d_NursingInterventions(Module));
        }
    }

    public class MHRS_L3a : cState
    {
        public MHRS_L3a(IModule module, bool externalOccurrence = false) : base(module, "FK301713", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L3a_TreatmentModalities(Module));
        }
    }

    public class MHRS_L3b : cState
    {
        public MHRS_L3b(IModule module, bool externalOccurrence = false) : base(module, "FK301714", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L3b_TreatmentModalities(Module));
        }
    }

    public class MHRS_L3c : cState
    {
        public MHRS_L3c(IModule module, bool externalOccurrence = false) : base(module, "FK301715", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L3c_TreatmentModalities(Module));
        }
    }

    public class MHRS_L3d : cState
    {
        public MHRS_L3d(IModule module, bool externalOccurrence = false) : base(module, "FK301716", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L3d_TreatmentModalities(Module));
        }
    }

    public class MHRS_L4a : cState
    {
        public MHRS_L4a(IModule module, bool externalOccurrence = false) : base(module, "FK301717", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4a_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4b : cState
    {
        public MHRS_L4b(IModule module, bool externalOccurrence = false) : base(module, "FK301718", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4b_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4c : cState
    {
        public MHRS_L4c(IModule module, bool externalOccurrence = false) : base(module, "FK301719", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4c_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4d : cState
    {
        public MHRS_L4d(IModule module, bool externalOccurrence = false) : base(module, "FK301720", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4d_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4e : cState
    {
        public MHRS_L4e(IModule module, bool externalOccurrence = false) : base(module, "FK301721", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4e_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4f : cState
    {
        public MHRS_L4f(IModule module, bool externalOccurrence = false) : base(module, "FK301722", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4f_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4g : cState
    {
        public MHRS_L4g(IModule module, bool externalOccurrence = false) : base(module, "FK301723", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4g_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4h : cState
    {
        public MHRS_L4h(IModule module, bool externalOccurrence = false) : base(module, "FK301724", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4h_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4i : cState
    {
        public MHRS_L4i(IModule module, bool externalOccurrence = false) : base(module, "FK301725", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4i_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4j : cState
    {
        public MHRS_L4j(IModule module, bool externalOccurrence = false) : base(module, "FK301726", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4j_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4k : cState
    {
        public MHRS_L4k(IModule module, bool externalOccurrence = false) : base(module, "FK301727", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4k_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L4l : cState
    {
        public MHRS_L4l(IModule module, bool externalOccurrence = false) : base(module, "FK301728", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L4l_FocusOfIntervention(Module));
        }
    }

    public class MHRS_L5 : cState
    {
        public MHRS_L5(IModule module, bool externalOccurrence = false) : base(module, "FK301729", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L5_AdherenceToTreatments(Module));
        }
    }

    public class MHRS_L6 : cState
    {
        public MHRS_L6(IModule module, bool externalOccurrence = false) : base(module, "FK301730", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_L6_ECT(Module));
        }
    }

    public class MHRS_X6 : cState
    {
        public MHRS_X6(IModule module, bool externalOccurrence = false) : base(module, "FK301731", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_X6_ECT(Module.ModuleElement.ModuleID));
        }
    }

    public class MHRS_M1a : cState
    {
        public MHRS_M1a(IModule module, bool externalOccurrence = false) : base(module, "FK301801", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1a_ControlInterventions(Module));
        }
    }

    public class MHRS_M1b : cState
    {
        public MHRS_M1b(IModule module, bool externalOccurrence = false) : base(module, "FK301802", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1b_ControlInterventions(Module));
        }
    }

    public class MHRS_M1c : cState
    {
        public MHRS_M1c(IModule module, bool externalOccurrence = false) : base(module, "FK301803", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1c_ControlInterventions(Module));
        }
    }

    public class MHRS_M1d : cState
    {
        public MHRS_M1d(IModule module, bool externalOccurrence = false) : base(module, "FK301804", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1d_ControlInterventions(Module));
        }
    }

    public class MHRS_M1e : cState
    {
        public MHRS_M1e(IModule module, bool externalOccurrence = false) : base(module, "FK301805", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1e_ControlInterventions(Module));
        }
    }

    public class MHRS_M1f : cState
    {
        public MHRS_M1f(IModule module, bool externalOccurrence = false) : base(module, "FK301806", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M1f_ControlInterventions(Module));
        }
    }

    public class MHRS_M2a : cState
    {
        public MHRS_M2a(IModule module, bool externalOccurrence = false) : base(module, "FK301807", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M2a_ObservationLevels(Module));
        }
    }

    public class MHRS_M2b : cState
    {
        public MHRS_M2b(IModule module, bool externalOccurrence = false) : base(module, "FK301808", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M2b_ObservationLevels(Module));
        }
    }

    public class MHRS_M2c : cState
    {
        public MHRS_M2c(IModule module, bool externalOccurrence = false) : base(module, "FK301809", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M2c_ObservationLevels(Module));
        }
    }

    public class MHRS_M2d : cState
    {
        public MHRS_M2d(IModule module, bool externalOccurrence = false) : base(module, "FK301810", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M2d_ObservationLevels(Module));
        }
    }

    public class MHRS_M3 : cState
    {
        public MHRS_M3(IModule module, bool externalOccurrence = false) : base(module, "FK301811", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M3_PsychiatricIntensiveCare(Module));
        }
    }

    public class MHRS_M4a : cState
    {
        public MHRS_M4a(IModule module, bool externalOccurrence = false) : base(module, "FK301812", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M4a_AuthorizedActivitiesOutsideFacility(Module));
        }
    }

    public class MHRS_M4b : cState
    {
        public MHRS_M4b(IModule module, bool externalOccurrence = false) : base(module, "FK301813", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_M4b_AuthorizedActivitiesOutsideFacility(Module));
        }
    }

    public class MHRS_N1a : cState
    {
        public MHRS_N1a(IModule module, bool externalOccurrence = false) : base(module, "FK301901", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N1a_Height(Module));
        }
    }

    public class MHRS_N1b : cState
    {
        public MHRS_N1b(IModule module, bool externalOccurrence = false) : base(module, "FK301902", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N1b_Weight(Module));
        }
    }

    public class MHRS_N2a : cState
    {
        public MHRS_N2a(IModule module, bool externalOccurrence = false) : base(module, "FK301903", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N2a_NutritionalProblems(Module));
        }
    }

    public class MHRS_N2b : cState
    {
        public MHRS_N2b(IModule module, bool externalOccurrence = false) : base(module, "FK301904", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N2b_NutritionalProblems(Module));
        }
    }

    public class MHRS_N2c : cState
    {
        public MHRS_N2c(IModule module, bool externalOccurrence = false) : base(module, "FK301905", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N2c_NutritionalProblems(Module));
        }
    }

    public class MHRS_N2d : cState
    {
        public MHRS_N2d(IModule module, bool externalOccurrence = false) : base(module, "FK301906", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N2d_NutritionalProblems(Module));
        }
    }

    public class MHRS_N3a : cState
    {
        public MHRS_N3a(IModule module, bool externalOccurrence = false) : base(module, "FK301907", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N3a_EatingDisorderIndicators(Module));
        }
    }

    public class MHRS_N3b : cState
    {
        public MHRS_N3b(IModule module, bool externalOccurrence = false) : base(module, "FK301908", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N3b_EatingDisorderIndicators(Module));
        }
    }

    public class MHRS_N3c : cState
    {
        public MHRS_N3c(IModule module, bool externalOccurrence = false) : base(module, "FK301909", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N3c_EatingDisorderIndicators(Module));
        }
    }

    public class MHRS_N4 : cState
    {
        public MHRS_N4(IModule module, bool externalOccurrence = false) : base(module, "FK301910", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_N4_Polydipsia(Module));
        }
    }

    public class MHRS_O1 : cState
    {
        public MHRS_O1(IModule module, bool externalOccurrence = false) : base(module, "FK302001", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase MHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(MHRS_StateMethods?.MHRS_O1_FamilyRoles(Module));
        }
    }
}
