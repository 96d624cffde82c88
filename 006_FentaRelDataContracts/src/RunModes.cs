/*
 * The running modes. Normal and the three testing modes have the values of the download service
 * proxy's copy. Program starts the synchronization in Normal or Relese, and MainForm treats
 * Standard and XmlEnviroment as the non-testing modes: Standard is Normal and XmlEnviroment is
 * Relese. Debug runs the transfer test.
 */
namespace FentaRel.DataContracts {
    public enum RunModes {
        Normal = 0,
        Testing = 1,
        TestingSmall = 2,
        TestingLarge = 3,
        Relese = 4,
        Debug = 5,
        Standard = Normal,
        XmlEnviroment = Relese
    }
}
