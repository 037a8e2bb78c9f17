/*
 * Converts angles in arcseconds or degrees to ground distances in meters and back, using fixed
 * scale factors.
 */
namespace QUAMERA.HMES;

static class Convertx
{
  public static double ArcsecondsToDegrees(double arcSeconds)
  {
    return arcSeconds / 3600d;
  }
  public static double ArcsecondsToMeters(double arcSeconds)
  {
    return arcSeconds * 30.87;
  }
  public static double DegreesToMeters(double degrees)
  {
    return degrees * 111139;
  }
  public static double DegreesToMeters(double degrees, double latitude)
  {
    double earthCircumference = 40075017;
    // The cosine of the latitude shrinks the equatorial length of one degree, so at 60° one degree
    // is about 55660 m.
    double cosLat = Math.Cos(latitude * Math.PI / 180);
    double distance = cosLat * earthCircumference / 360;
    return degrees * distance;
  }
  public static double MetersToArcseconds(double meters)
  {
    return meters / 30.87;
  }
  public static double MetersToDegrees(double meters)
  {
    // Going through arcseconds, one degree here equals 111132 m.
    return (meters / 30.87) / 3600;
  }
}
