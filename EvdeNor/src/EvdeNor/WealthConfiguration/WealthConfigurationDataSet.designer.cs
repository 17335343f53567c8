namespace EvdeNor.WealthConfiguration
{
    
    
    public class WealthConfigurationDataSet {
        public WealthConfigurationDataSet() {
        }
    }
}
