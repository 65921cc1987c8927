
/*
 * Carries one AppSetting and one DevSetting, each created with the instance, and forwards both
 * constructors to CBase.
 */
using sydetro.Type;


namespace sydetro.Win {
    public class Product : CBase 
    {
        public AppSetting appSetting = new AppSetting();
        public DevSetting devSetting = new DevSetting();

        public Product() : base()
        {

        }
        public Product(CRoot pClass) : base(pClass) 
        {

        }

        public void Initalize() {
        }
    }
}
