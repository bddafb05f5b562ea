namespace FeedTheHamster.stageControl
{
    /**
     * Interface for external controlled modules
     **/
    public interface ExternalControl
    {
        /**
         * Internal update method, all externally controlled screens should implement this
         **/
        void update();
    }
}
