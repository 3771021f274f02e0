/*
 * Follows one slice-particle object across three frames: its line moves, is drawn dashed and then
 * whole, and is removed once its DestroyTimer runs out.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class ParticlesTests
{
    [Fact]
    public void ParticlesMoveDrawAndVanish()
    {
        Max2DParticles particles = Max2DParticles.CreateSliceParticles(new[] { 0f, 2f }.Select(x => new Vector2D(new Vector2(x, 0))).ToList());
        Frame.Run();
        // The line (0,0)-(2,0) has direction (2,0); turned a quarter it is (0,2), and times 0.05
        // that gives a step of 0.1 in y.
        Assert.Equal(0.1f, particles.lines[0].GetPair().A.ToVector2().y, 3);
        Assert.Equal(new[] { 0f, 1f }, GL.vertices.Select(v => v.x));
        Assert.Same(Max2D.lineNewMaterial, Max2D.lineMaterial);
        Assert.Equal(Color.black, Max2D.lineMaterial.GetColor("_Emission"));

        particles.stripped = false;
        Frame.Run();
        Assert.Equal(new[] { 0f, 2f }, GL.vertices.Select(v => v.x));
        Assert.Contains(particles, Object.FindObjectsOfType(typeof(Max2DParticles)));

        particles.gameObject.GetComponent<DestroyTimer>().delay = 0.01f;
        Thread.Sleep(20);
        Frame.Run();
        Assert.DoesNotContain(particles, Object.FindObjectsOfType(typeof(Max2DParticles)));
    }
}
