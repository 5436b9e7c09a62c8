/*
 * Checks how IDKitTemplate builds a template from bitmaps: equal inputs give equal bytes, the
 * stored template changes only when getIDKitFPTemplate is called, no images give null, and only
 * three images are read.
 */
using System;
using System.Drawing;
using IDKitFP;
using Xunit;

public class IDKitTemplateTests
{
    private static Bitmap[] Images(params int[] greys)
    {
        return Array.ConvertAll(greys, grey =>
        {
            // One pixel per image, so each image carries a single grey level.
            Bitmap image = new Bitmap(1, 1);
            image.SetPixel(0, 0, Color.FromArgb(grey, grey, grey));
            return image;
        });
    }

    [Fact]
    public void MakesTemplateFromThreeImages()
    {
        byte[] template = new IDKitTemplate(Images(10, 20, 30)).IDKitFPTemplate;
        Assert.Equal(template, new IDKitTemplate(Images(10, 20, 30)).IDKitFPTemplate);
        // Only the third grey differs here, from 30 to 99, so a third image must affect the bytes.
        Assert.NotEqual(template, new IDKitTemplate(Images(10, 20, 99)).IDKitFPTemplate);
    }

    [Fact]
    public void RemakesTemplateOnlyWhenAsked()
    {
        IDKitTemplate idkit = new IDKitTemplate(Images(10, 20, 30));
        byte[] old = idkit.IDKitFPTemplate;
        idkit.IDKitRawTemplate = Images(40, 50, 60);
        // Assigning new images alone keeps the very same array instance.
        Assert.Same(old, idkit.IDKitFPTemplate);
        byte[] renewed = idkit.getIDKitFPTemplate();
        Assert.NotEqual(old, renewed);
        Assert.Same(renewed, idkit.IDKitFPTemplate);
    }

    [Fact]
    public void NoImagesGiveNoTemplate()
    {
        Assert.Null(new IDKitTemplate().IDKitFPTemplate);
        IDKitTemplate idkit = new IDKitTemplate(Images(10, 20, 30));
        idkit.IDKitRawTemplate = null;
        Assert.Null(idkit.getIDKitFPTemplate());
        Assert.Null(idkit.IDKitFPTemplate);
    }

    [Fact]
    public void ReadsOnlyTheFirstThreeImages()
    {
        Assert.Equal(new IDKitTemplate(Images(10, 20, 30)).IDKitFPTemplate,
                     new IDKitTemplate(Images(10, 20, 30, 40)).IDKitFPTemplate);
        // Construction builds the template at once, so two images fail when a third is indexed.
        Assert.Throws<IndexOutOfRangeException>(() => new IDKitTemplate(Images(10, 20)));
    }
}
