// Stand-in for the Fiksu analytics plug-in's class, which the game only declares (BeelineAnalytics): no behaviour.
public class Fiksu { }
